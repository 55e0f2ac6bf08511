// Stands in for Microsoft Word, which these machines lack: the selection of a plain text
// document. See README.md.
namespace Microsoft.Office.Interop.Word
{
    public class Selection
    {
        private Document document;
        private ApplicationClass application;
        private int start;
        private int end;

        internal Selection(Document pDocument, ApplicationClass pApplication)
        {
            document = pDocument;
            application = pApplication;
        }

        public Font Font { get; } = new Font();

        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();

        public Range Range
        {
            get { return new Range(document, start, end); }
        }

        /// <summary>
        /// Replaces what is selected and leaves the cursor after the text.
        /// </summary>
        public void TypeText(string pText)
        {
            document.replace(start, end - start, pText);
            start = end = start + pText.Length;
        }

        public void InsertBreak(ref object pType)
        {
            TypeText("\f");
        }

        public void WholeStory()
        {
            select(0, document.text.Length);
        }

        /// <summary>
        /// Takes the selected text and the document's pictures.
        /// </summary>
        public void Copy()
        {
            application.clipboard = Range.Text;
            application.clipboardPictures = document.Shapes.pictures.ToArray();
        }

        public void PasteAndFormat(WdRecoveryType pType)
        {
            TypeText(application.clipboard);
            document.Shapes.pictures.AddRange(application.clipboardPictures);
        }

        public void HomeKey(ref object pUnit, ref object pExtend)
        {
            select(0, 0);
        }

        internal void select(int pStart, int pEnd)
        {
            start = pStart;
            end = pEnd;
        }
    }

    public class Font
    {
        public string Name { get; set; }

        public float Size { get; set; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
    }
}
