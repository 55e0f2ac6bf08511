// Stands in for Microsoft Word, which these machines lack: a plain text Word with only what
// OfficeProxy's WordWrapper calls. See README.md.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdBreakType { wdPageBreak }

    public enum WdRecoveryType { wdPasteDefault }

    public enum WdViewType { wdPrintView }

    public enum WdUnits { wdStory }

    public enum WdParagraphAlignment { wdAlignParagraphJustify }

    public class ApplicationClass
    {
        private bool visible;
        internal Document activeDocument;
        internal string clipboard = "";
        internal string[] clipboardPictures = new string[0];

        public ApplicationClass()
        {
            Documents = new Documents(this);
            ActiveWindow = new Window();
        }

        public Documents Documents { get; }

        public Window ActiveWindow { get; }

        public Selection Selection
        {
            get { return activeDocument.selection; }
        }

        /// <summary>
        /// Setting it to true shows the active document on standard output: a line a paragraph,
        /// a separator line a page break, then the file name of each picture it holds.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!visible)
                    return;
                foreach (string line in activeDocument.text.Replace("\f", "\r----- page break -----\r").Split('\r'))
                    Console.WriteLine(line);
                foreach (string picture in activeDocument.Shapes.pictures)
                    Console.WriteLine("[picture: " + picture + "]");
            }
        }
    }

    public class Documents
    {
        private ApplicationClass application;
        private List<Document> openDocuments = new List<Document>();

        internal Documents(ApplicationClass pApplication)
        {
            application = pApplication;
        }

        /// <summary>
        /// A new document holding the template file's text; a missing file throws.
        /// </summary>
        public Document Add(ref object pTemplate, ref object pNewTemplate, ref object pDocumentType, ref object pVisible)
        {
            return open((string)pTemplate);
        }

        /// <summary>
        /// Only the file name is used; read-only, password, format and visibility have no effect
        /// here, unlike in Word.
        /// </summary>
        public Document Open(ref object pFileName, ref object pConfirmConversions, ref object pReadOnly, ref object pAddToRecentFiles,
                             ref object pPasswordDocument, ref object pPasswordTemplate, ref object pRevert, ref object pWritePasswordDocument,
                             ref object pWritePasswordTemplate, ref object pFormat, ref object pEncoding, ref object pVisible,
                             ref object pOpenAndRepair, ref object pDocumentDirection, ref object pNoEncodingDialog, ref object pXmlTransform)
        {
            return open((string)pFileName);
        }

        private Document open(string pFileName)
        {
            Document document = new Document(application, File.ReadAllText(pFileName));
            openDocuments.Add(document);
            document.Activate();
            return document;
        }

        internal void close(Document pDocument)
        {
            openDocuments.Remove(pDocument);
            application.activeDocument = openDocuments.Count > 0 ? openDocuments[openDocuments.Count - 1] : null;
        }
    }

    public class Window
    {
        public Pane ActivePane { get; } = new Pane();
    }

    public class Pane
    {
        public View View { get; } = new View();
    }

    public class View
    {
        public WdViewType Type { get; set; }

        public Zoom Zoom { get; } = new Zoom();
    }

    public class Zoom
    {
        public int PageColumns { get; set; }

        public int PageRows { get; set; }
    }
}
