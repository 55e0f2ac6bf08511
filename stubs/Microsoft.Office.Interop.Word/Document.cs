// Stands in for Microsoft Word, which these machines lack: a document is plain text, "\r" ends
// a paragraph, "\f" is a page break and a field stands in the text as "{ CODE }". See README.md.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        private ApplicationClass application;
        internal string text;
        internal List<Field> fieldList = new List<Field>();
        internal Selection selection;

        internal Document(ApplicationClass pApplication, string pText)
        {
            application = pApplication;
            text = pText;
            foreach (Match match in Regex.Matches(text, @"\{[^{}]*\}"))
                fieldList.Add(new Field(this, match.Index, match.Length));
            selection = new Selection(this, application);
            Fields = new Fields(this);
            Shapes = new Shapes(this);
        }

        public Fields Fields { get; }

        public Shapes Shapes { get; }

        public void Activate()
        {
            application.activeDocument = this;
        }

        public void Close(ref object pSaveChanges, ref object pOriginalFormat, ref object pRouteDocument)
        {
            application.Documents.close(this);
        }

        public void SaveAs(ref object pFileName, ref object pFileFormat, ref object pLockComments, ref object pPassword,
                           ref object pAddToRecentFiles, ref object pWritePassword, ref object pReadOnlyRecommended,
                           ref object pEmbedTrueTypeFonts, ref object pSaveNativePictureFormat, ref object pSaveFormsData,
                           ref object pSaveAsAOCELetter, ref object pEncoding, ref object pInsertLineBreaks,
                           ref object pAllowSubstitutions, ref object pLineEnding, ref object pAddBiDiMarks)
        {
            File.WriteAllText((string)pFileName, text);
        }

        /// <summary>
        /// Puts pText in place of pLength characters at pStart; a field that stood there is gone.
        /// </summary>
        internal void replace(int pStart, int pLength, string pText)
        {
            text = text.Remove(pStart, pLength).Insert(pStart, pText);
            fieldList.RemoveAll(field => field.start >= pStart && field.start < pStart + pLength);
            foreach (Field field in fieldList)
                if (field.start >= pStart + pLength)
                    field.start += pText.Length - pLength;
        }
    }

    public class Fields : IEnumerable
    {
        private Document document;

        internal Fields(Document pDocument)
        {
            document = pDocument;
        }

        public int Count
        {
            get { return document.fieldList.Count; }
        }

        /// <summary>
        /// The field at a position counted from 1.
        /// </summary>
        public Field this[int pIndex]
        {
            get { return document.fieldList[pIndex - 1]; }
        }

        /// <summary>
        /// Runs over the live collection: a field typed over inside the loop moves the later ones
        /// down a place, so the one after it is skipped.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < document.fieldList.Count; i++)
                yield return document.fieldList[i];
        }
    }

    public class Field
    {
        private Document document;
        internal int start;
        private int length;

        internal Field(Document pDocument, int pStart, int pLength)
        {
            document = pDocument;
            start = pStart;
            length = pLength;
        }

        /// <summary>
        /// What stands between the braces.
        /// </summary>
        public Range Code
        {
            get { return new Range(document, start + 1, start + length - 1); }
        }

        public void Select()
        {
            document.selection.select(start, start + length);
        }
    }

    public class Range
    {
        internal Document document;
        private int start;
        private int end;

        internal Range(Document pDocument, int pStart, int pEnd)
        {
            document = pDocument;
            start = pStart;
            end = pEnd;
        }

        public string Text
        {
            get { return document.text.Substring(start, end - start); }
        }
    }

    public class Shapes
    {
        private Document document;
        internal List<string> pictures = new List<string>();

        internal Shapes(Document pDocument)
        {
            document = pDocument;
        }

        /// <summary>
        /// Keeps the picture's file name. The file must exist and the anchor must be a range of
        /// this document.
        /// </summary>
        public void AddPicture(string pFileName, ref object pLinkToFile, ref object pSaveWithDocument, ref object pLeft,
                               ref object pTop, ref object pWidth, ref object pHeight, ref object pAnchor)
        {
            if (!File.Exists(pFileName))
                throw new FileNotFoundException("No picture file " + pFileName, pFileName);
            if (((Range)pAnchor).document != document)
                throw new COMException("The anchor range is in another document.");
            pictures.Add(pFileName);
        }
    }
}
