/*
 * Drives a Word instance through COM interop to merge company and client data into form templates,
 * to open documents for viewing and to write simple letters. With the template constructor, a
 * hidden Word creates a destination document from that template. Each processTemplate call then
 * opens a form template as its own document, replaces the recognised fields with wrapper values,
 * copies the whole form through the clipboard and pastes it into the destination after a page
 * break. preview then shows the result. openExistentDocument and generateLetter work on their own
 * documents, and no method here closes Word or the destination.
 */
using System;
using Microsoft.Office.Interop.Word;



namespace OfficeProxy
{
    public class WordWrapper
    {
        /// <summary>
        /// One Word instance per wrapper, shared by every method; each Documents.Add or Open goes
        /// into it.
        /// </summary>
        private ApplicationClass wordApp;
        /// <summary>
        /// The merged output; only the template constructor sets it, so processTemplate and preview
        /// need that constructor.
        /// </summary>
        private Document destination;
        /// <summary>
        /// True until the first form is merged, so no page break goes in before the first form; the
        /// parameterless constructor leaves it false.
        /// </summary>
        private bool isFirstPage;

        /// <summary>
        /// Word stays hidden while forms are merged; the destination is activated so that later
        /// Selection calls act on it.
        /// </summary>
        public WordWrapper(string pDestinationBaseTemplateFilename)
        {
            wordApp = new ApplicationClass();
            wordApp.Visible = false;
            isFirstPage = true;
            object missing = System.Reflection.Missing.Value;
            // The fourth Documents.Add argument, Visible.
            object visible = true;
            object fileName = pDestinationBaseTemplateFilename;
            this.destination = this.wordApp.Documents.Add(ref fileName, ref missing, ref missing, ref visible);
            this.destination.Activate();
        }

        /// <summary>
        /// Starts Word without a destination, which is enough for openExistentDocument and
        /// generateLetter only.
        /// </summary>
        public WordWrapper()
        {
            wordApp = new ApplicationClass();
        }

        /// <summary>
        /// Adds the form info to the word document and passes template at the end
        /// </summary>
        /// <param name="pFormTemplateName">filename of the template</param>
        /// <param name="pCompany">CompanyWrapper to populate</param>
        /// <param name="pClient">ClientWrapper to populate</param>
        public void processTemplate(string pFormTemplateName, CompanyWrapper pCompany, ClientWrapper pClient)
        {
            object missing = System.Reflection.Missing.Value, visible = true, optFalse = false;
            object fileName = pFormTemplateName;


            // The first form goes at the start of the destination; each later one goes after a
            // page break inserted at the destination's selection, which the previous paste left
            // after the earlier form, so every form begins on its own page.
            if (isFirstPage)
            {
                isFirstPage = false;
            }
            else
            {
                // Selection follows the active document, so the destination is activated before
                // the break is inserted.
                destination.Activate();
                object type = WdBreakType.wdPageBreak;
                this.wordApp.Selection.InsertBreak(ref type);

            }
            // Documents.Add makes the new form the active document, so the Selection-based field
            // edits below act on it.
            Document form = this.wordApp.Documents.Add(ref fileName, ref missing, ref missing, ref visible);

            // The count is read once before the loop; with 3 fields the loop visits 3, 2, then 1.
            int fieldCount = form.Fields.Count;

            // Matching uses Contains and the first matching branch wins, so a field code
            // containing several names takes only the first branch's value.
            // Runs from the last field back, since typing over a field removes it from the
            // collection and would move the later ones down.
            for (int i = fieldCount; i >= 1; i--)
            {
                // A field whose code matches none of the names below stays in the form and is
                // copied into the destination as it stands.
                Field f = form.Fields[i];
                if (f.Code.Text.Contains("COMPANYLOGO"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(" ");
                    // The field is overwritten with a space, and the picture is anchored at the
                    // resulting range; the two bools are LinkToFile false and SaveWithDocument
                    // true, so the image is embedded rather than linked.
                    object falseVal = false, trueVal = true, rangeObj = wordApp.Selection.Range;
                    // The picture goes into the form at the selection and is copied with it; a
                    // company with no logo gets none.
                    if (pCompany.Logo != "")
                        form.Shapes.AddPicture(pCompany.Logo, ref falseVal, ref trueVal, ref missing, ref missing, ref missing, ref missing, ref rangeObj);
                }
                else if (f.Code.Text.Contains("COMPANYNAME"))
                {
                    // Selecting a field and typing over it replaces the field with plain text;
                    // values go in as stored, so an unset wrapper value types a single space.
                    f.Select();
                    wordApp.Selection.TypeText(pCompany.Name);
                }
                else if (f.Code.Text.Contains("COMPANYADDRESS1"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pCompany.Address1);
                }
                else if (f.Code.Text.Contains("COMPANYADDRESS2"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pCompany.Address2);
                }
                else if (f.Code.Text.Contains("COMPANYADDRESS3"))
                {
                    f.Select();
                    // Address3 is the "city, state zip" line composed by CompanyWrapper.
                    wordApp.Selection.TypeText(pCompany.Address3);
                }
                else if (f.Code.Text.Contains("COMPANYWORKPHONE"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pCompany.WorkPhone);
                }
                else if (f.Code.Text.Contains("COMPANYWORKEXT"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pCompany.WorkExtension);
                }
                else if (f.Code.Text.Contains("COMPANYFAX"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pCompany.FaxPhone);
                }
                else if (f.Code.Text.Contains("COMPANYWEB"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pCompany.Website);
                }
                else if (f.Code.Text.Contains("AGENTNAME"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pCompany.AgentName);
                }
                else if (f.Code.Text.Contains("COMPANYEMAIL"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pCompany.Email);
                }
                else if (f.Code.Text.Contains("WARRANTY"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pCompany.WarrantyContent);
                }
                else if (f.Code.Text.Contains("INVOICE"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pCompany.InvoiceContent);
                }
                else if (f.Code.Text.Contains("CLINAME"))
                {
                    f.Select();
                    // Name gives the full first, middle and last name; CLILAST, CLIFIRST and
                    // CLIMID give the separate parts.
                    wordApp.Selection.TypeText(pClient.Name);
                }
                else if (f.Code.Text.Contains("CLIADDRESS"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.CurrentAddress);
                }
                else if (f.Code.Text.Contains("CLICITY"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.City);
                }
                else if (f.Code.Text.Contains("CLISTATE"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.State);
                }
                else if (f.Code.Text.Contains("CLIZIP"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.Zip);
                }
                else if (f.Code.Text.Contains("CLISSN"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.Ssn);
                }
                else if (f.Code.Text.Contains("CLIDOB"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.DateBirth);
                }
                else if (f.Code.Text.Contains("CLIHOMEPHONE"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.HomePhone);
                }
                else if (f.Code.Text.Contains("CLIWORKPHONE"))
                {
                    f.Select();
                    // Includes " ext." and the extension when one was set on the client.
                    wordApp.Selection.TypeText(pClient.WorkPhone);
                }
                else if (f.Code.Text.Contains("CLIMOBILEPHONE"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.MobilePhone);
                }
                else if (f.Code.Text.Contains("CLIFAXPHONE"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.FaxPhone);
                }
                else if (f.Code.Text.Contains("CLILAST"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.LastName);
                }
                else if (f.Code.Text.Contains("CLIFIRST"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.FirstName);
                }
                else if (f.Code.Text.Contains("CLIMID"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.MiddleName);
                }
                else if (f.Code.Text.Contains("CLIEMAIL"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.Email);
                }
                else if (f.Code.Text.Contains("CLIPAID"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.TotalPaid);
                }
                else if (f.Code.Text.Contains("CLIDUE"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.TotalDue);
                }
                else if (f.Code.Text.Contains("CLICHARGED"))
                {
                    f.Select();
                    wordApp.Selection.TypeText(pClient.TotalCharged);
                }
            }
            //copy form and close
            wordApp.Selection.WholeStory();
            // WholeStory selects the entire filled form, including any logo anchored in it, and
            // Copy places it on the system clipboard, replacing what was there.
            wordApp.Selection.Copy();
            // Passing false as SaveChanges closes the filled form without a prompt, and its
            // content survives only as the copy just made.
            form.Close(ref optFalse, ref missing, ref missing);

            //paste on destination document
            this.destination.Activate();
            // The form is pasted at the destination's selection, after the break inserted above,
            // using Word's default paste formatting.
            this.wordApp.Selection.PasteAndFormat(WdRecoveryType.wdPasteDefault);
        }

        /// <summary>
        /// Shows the word document
        /// </summary>
        public void preview()
        {
            // Shows print layout with two pages side by side in one row, scrolls to the top, then
            // makes Word visible; call it after the last processTemplate.
            this.destination.Activate();
            wordApp.ActiveWindow.ActivePane.View.Type = WdViewType.wdPrintView;
            wordApp.ActiveWindow.ActivePane.View.Zoom.PageColumns = 2;
            wordApp.ActiveWindow.ActivePane.View.Zoom.PageRows = 1;
            object missing = System.Reflection.Missing.Value;
            object unit = WdUnits.wdStory;
            wordApp.Selection.HomeKey(ref unit, ref missing);
            wordApp.Visible = true;
        }

        /// <summary>
        /// Opens a file for viewing in the same Word instance, shows one page at a time from the
        /// start, and makes Word visible.
        /// </summary>
        public void openExistentDocument(string pFilename)
        {
            // open the word document with the form info

            object missing = System.Reflection.Missing.Value;
            object visible = true;
            object readOnly = true;
            object fileName = pFilename;
            // Opened read-only, so edits cannot be saved over the file. The destination field is
            // left untouched.
            Document document = this.wordApp.Documents.Open(ref fileName, ref missing, ref readOnly
                                                            , ref missing, ref missing, ref missing
                                                            , ref missing, ref missing, ref missing, ref missing
                                                            , ref missing, ref visible, ref missing, ref missing
                                                            , ref missing, ref missing);
            wordApp.ActiveWindow.ActivePane.View.Zoom.PageRows = 1;
            wordApp.ActiveWindow.ActivePane.View.Zoom.PageColumns = 1;
            object unit = WdUnits.wdStory;
            wordApp.Selection.HomeKey(ref unit, ref missing);
            wordApp.Visible = true;

            document.Activate();
        }


        /// <summary>
        /// Creates a letter from a template, types pContent in justified 11-point Arial, saves it
        /// under pFileName and leaves it open and visible.
        /// </summary>
        public void generateLetter(string pContent, string pFileName, string pDestinationBaseTemplateFilename)
        {
            // optFalse and documentType 0 are passed as the NewTemplate and DocumentType arguments
            // so a normal, visible document is created.
            object missing = System.Reflection.Missing.Value, optFalse = false, visible = true, documentType = 0;
            object fileName = pDestinationBaseTemplateFilename;

            Document document = this.wordApp.Documents.Add(ref fileName, ref optFalse,
                                                           ref documentType, ref visible);
            document.Activate();
            // Formatting is set on the selection before typing, so it applies to the typed text;
            // in a fresh document the selection sits at the start, so the content goes before any
            // template text.
            this.wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
            this.wordApp.Selection.Font.Name = "Arial";
            this.wordApp.Selection.Font.Size = 11;
            this.wordApp.Selection.TypeText(pContent);


            object fName = pFileName;
            // Only the file name is given, so Word's default format and save options apply; the
            // file is saved before Word is shown.
            document.SaveAs(ref fName, ref missing, ref missing,
                           ref missing, ref missing, ref missing, ref missing,
                           ref missing, ref missing, ref missing, ref missing,
                           ref missing, ref missing, ref missing, ref missing,
                           ref missing);

            // Shows one page per screen from the top of the letter, then makes Word visible.
            wordApp.ActiveWindow.ActivePane.View.Zoom.PageRows = 1;
            wordApp.ActiveWindow.ActivePane.View.Zoom.PageColumns = 1;
            object unit = WdUnits.wdStory;
            wordApp.Selection.HomeKey(ref unit, ref missing);
            wordApp.Visible = true;
        }

    }
}
