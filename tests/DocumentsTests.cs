/*
 * Checks the letters' text, the text and Word exports, and the forms, all against the plain text
 * Word stub. The stub prints a document when it becomes visible, so shownLines catches standard
 * output to compare what would be shown. Templates come from the templates folder beside the test
 * binaries, and documents go to PersistenceAdapter's documents folder. The constructor gives each
 * test a new generator for a fixed date, owner and bureau.
 */
using System;
using System.Collections;
using System.IO;
using BusinessRules;
using Database;
using Documents;
using OfficeProxy;
using Xunit;

namespace Tests
{
	public class DocumentsTests
	{
		private string templatesPath = AppContext.BaseDirectory + "templates/";
		private string documentsPath = new PersistenceAdapter().ProjectDocumentsDirectory;
		private DateTime date = new DateTime(2026, 12, 1);
		private LetterGenerator generator;

		public DocumentsTests()
		{
			Directory.CreateDirectory(documentsPath);
			// Address lines are split by "\r", the paragraph mark the letters and the Word stub
			// use.
			generator = newGenerator("2 Oak Ave\rDallas, TX 75201");
		}

		private LetterGenerator newGenerator(string pPreviousAddress)
		{
			LetterGenerator letterGenerator = new LetterGenerator(date, "Ann M Lee", new DateTime(1970, 1, 2), "123-45-6789",
				"1 Main St\rAustin, TX 78701", pPreviousAddress, "25", templatesPath);
			letterGenerator.SelectBureau("Equifax", "P.O. Box 1\rAtlanta, GA 30374");
			return letterGenerator;
		}

		/// <summary>
		/// Swaps Console.Out for a StringWriter and restores it in finally even if the action
		/// throws. Splitting on Environment.NewLine leaves an empty last element after the final
		/// line.
		/// </summary>
		private static string[] shownLines(Action pShow)
		{
			TextWriter console = Console.Out;
			StringWriter shown = new StringWriter();
			Console.SetOut(shown);
			try
			{
				pShow();
			}
			finally
			{
				Console.SetOut(console);
			}
			return shown.ToString().Split(Environment.NewLine);
		}

		[Fact]
		public void ReportOrderListsThePreviousAddressAndTheEnclosures()
		{
			string letter = generator.GenerateGetReport(0, true, true, true);
			// With no previous address and the first flag false, the "formerly lived" paragraph
			// and the licence and utility enclosures drop out.
			string withoutPrevious = newGenerator(null).GenerateGetReport(0, false, true, false);

			// The report order opens with the date, a blank paragraph, the bureau block, another
			// blank and then the greeting.
			Assert.StartsWith(string.Format("{0:d}\r\rEquifax\rP.O. Box 1\rAtlanta, GA 30374\r\rDear credit bureau,", date), letter);
			Assert.Contains("I formerly lived at \r 2 Oak Ave\rDallas, TX 75201\r", letter);
			Assert.Contains("a check for $25, a photocopy of my Social Security card, a photocopy of my driving license and a utility bill showing my current address.", letter);
			Assert.DoesNotContain("formerly", withoutPrevious);
			Assert.Contains("a check for $25 and a photocopy of my Social Security card.", withoutPrevious);
		}

		[Fact]
		public void DisputeLettersListEachItemWithItsAccountTypeParagraph()
		{
			ArrayList items = new ArrayList();
			items.Add(new CreditItem("111", true, false, false, "Bank One", "Collection"));
			items.Add(new CreditItem("222", false, true, false, "Card Co", "Late payment"));
			string[] letters = {
				generator.GenerateLetter1(0, true, true, true, items),
				generator.GenerateLetter2(0, true, true, true, items),
				generator.GenerateLetter3(0, true, true, true, items)
			};

			foreach (string letter in letters)
			{
				Assert.StartsWith(string.Format("Ann M Lee\r1 Main St\rAustin, TX 78701\rSSN 123-45-6789\rDOB: {0:d}\r\rEquifax\rP.O. Box 1\rAtlanta, GA 30374\r\rDate: {1:d}\r\r",
					new DateTime(1970, 1, 2), date), letter);
				Assert.Contains("Creditor: Bank One - Account #111\rThis account has been listed as a collection.", letter);
				Assert.Contains("Creditor: Card Co - Account #222\rThis account has been listed as late payment.", letter);
				// Items appear in the order of the list passed in.
				Assert.True(letter.IndexOf("Account #111") < letter.IndexOf("Account #222"));
				Assert.Contains("I have enclosed a copy of my Social Security card, a copy of my driver's license and a utility bill showing my current address as proof of identity.", letter);
				// Every dispute letter ends with the owner's name and a copy to the Federal Trade
				// Commission.
				Assert.EndsWith("Ann M Lee\r\r\rCC: Federal Trade Commission", letter);
			}
			Assert.Contains("I am requesting you to investigate the listed items below", letters[0]);
			Assert.Contains("I am requesting the verification of negative items", letters[1]);
			Assert.Contains("This letter is a formal complaint", letters[2]);

			// The corrections letter takes null items and request types and still writes its
			// enclosure sentence.
			string[] withoutCard = {
				generator.GenerateLetter1(0, true, false, true, items),
				generator.GenerateLetter2(0, true, false, true, items),
				generator.GenerateLetter3(0, true, false, true, items),
				generator.GenerateCorrectionsLetter(0, true, false, true, null, null)
			};
			foreach (string letter in withoutCard)
				Assert.Contains("I have enclosed a copy of my driver's license and a utility bill showing my current address as proof of identity.", letter);
		}

		[Fact]
		public void CorrectionsLetterGroupsItemsByRequestTypeInListOrder()
		{
			ArrayList items = new ArrayList();
			items.Add(new InformationItem("Anne Le", true, false, false, "Misspelled name"));
			items.Add(new InformationItem("Store Card Inc.", false, true, false, "Unauthorized inquiry"));
			ArrayList requestTypes = new ArrayList();
			requestTypes.Add("Unauthorized inquiry");
			requestTypes.Add("Wrong or old address");
			requestTypes.Add("Misspelled name");

			// The groups follow the order of requestTypes, not of the items: inquiries come before
			// names here, and the address type, which has no item, is left out.
			string letter = generator.GenerateCorrectionsLetter(0, false, true, false, items, requestTypes);

			int inquiries = letter.IndexOf("unauthorized inquiries from my credit report.\r\rStore Card Inc.\r\rI never authorized");
			int names = letter.IndexOf("with fraudulent purposes.\r\rAnne Le\r");
			Assert.True(inquiries > 0 && names > inquiries);
			Assert.DoesNotContain("addresses are not mine", letter);
		}

		[Fact]
		public void ExportTxtWritesTheLetterToAFile()
		{
			generator.ExportTxt("Dear credit bureau,\rThank you.", documentsPath + "letter.txt");

			// ExportTxt writes the text unchanged, "\r" included.
			Assert.Equal("Dear credit bureau,\rThank you.", File.ReadAllText(documentsPath + "letter.txt"));
		}

		[Fact]
		public void WordLetterIsSavedWithItsTextAndOpensAgain()
		{
			string content = generator.GenerateGetReport(0, true, true, true);
			Bureau bureau = new Bureau(1, "Equifax");
			Letter letter = new Letter(1, date, "report.doc", LetterType.OrderReport, bureau);
			Letter missing = new Letter(2, date, "missing.doc", LetterType.FirstRound, bureau);

			string[] shown = shownLines(() => generator.ExportWord2003(content, documentsPath + letter.FileName));

			Assert.Equal(content, File.ReadAllText(documentsPath + letter.FileName));
			// The stub prints a line per paragraph; [..^1] drops the empty element after the last
			// newline.
			Assert.Equal(content.Split('\r'), shown[..^1]);
			Assert.Null(new LetterOpener(letter, documentsPath).OpenInWord2003());
			// A missing file is returned as FileNotFoundException rather than thrown.
			Assert.IsType<FileNotFoundException>(new LetterOpener(missing, documentsPath).OpenInWord2003());
		}

		[Fact]
		public void FormsAreFilledFromTheirTemplatesAndPreviewedTogether()
		{
			Company company = new Company();
			company.Name = "Acme Credit";
			company.Address1 = "1 Main St";
			company.Address2 = "Suite 2";
			company.City = "Austin";
			company.State = "TX";
			company.Zip = "78701";
			company.AgentName = "Bob Agent";
			company.WorkPhone = "555-0100";
			company.WorkExtension = "12";
			company.FaxPhone = "555-0101";
			company.Email = "info@acme.example";
			company.Website = "www.acme.example";
			company.WarrantyContent = "Six months";
			company.InvoiceContent = "Credit repair service";
			ClientData client = new ClientData();
			client.FirstName = "Ann";
			client.MiddleName = "M";
			client.LastName = "Lee";
			client.CurrentAddress = "2 Oak Ave";
			client.City = "Dallas";
			client.State = "TX";
			client.Zip = "75201";
			client.Ssn = "123-45-6789";
			client.DateBirth = "01/02/1970";
			client.HomePhone = "555-0200";
			client.WorkPhone = "555-0300";
			client.WorkPhoneExtension = "7";
			client.MobilePhone = "555-0400";
			client.FaxPhone = "555-0500";
			client.Email = "ann@example.com";
			client.TotalPaid = "100";
			client.TotalCharged = "300";
			client.TotalDue = "200";

			// The logo file must exist, since the stub's AddPicture throws FileNotFoundException
			// for a missing picture; empty contents are enough.
			File.WriteAllText(documentsPath + "Logo.bmp", "");
			FormsFiller filler = new FormsFiller(documentsPath, templatesPath);
			// Two forms are filled, so the preview holds both, split by a page break, and lists
			// the logo picture once for each.
			filler.fillTemplate(Template.Test, company, client);
			filler.fillTemplate(Template.Invoice, company, client);
			string[] shown = shownLines(filler.preview);

			string[] expected = {
				"TEST TEMPLATE",
				"COMPANYLOGO:  ",
				"COMPANYNAME: Acme Credit",
				"COMPANYADDRESS1: 1 Main St",
				"COMPANYADDRESS2: Suite 2",
				"COMPANYADDRESS3: Austin, TX 78701",
				"COMPANYWORKPHONE: 555-0100",
				"COMPANYWORKEXT: ext.12",
				"COMPANYFAX: 555-0101",
				"COMPANYWEB: www.acme.example",
				"AGENTNAME: Bob Agent",
				"COMPANYEMAIL: info@acme.example",
				"WARRANTY: Six months",
				"INVOICE: Credit repair service",
				"CLINAME: Ann M Lee",
				"CLIADDRESS: 2 Oak Ave",
				"CLICITY: Dallas",
				"CLISTATE: TX",
				"CLIZIP: 75201",
				"CLISSN: 123-45-6789",
				"CLIDOB: 01/02/1970",
				"CLIHOMEPHONE: 555-0200",
				"CLIWORKPHONE: 555-0300 ext.7",
				"CLIMOBILEPHONE: 555-0400",
				"CLIFAXPHONE: 555-0500",
				"CLILAST: Lee",
				"CLIFIRST: Ann",
				"CLIMID: M",
				"CLIEMAIL: ann@example.com",
				"CLIPAID: 100",
				"CLIDUE: 200",
				"CLICHARGED: 300",
				"",
				"----- page break -----",
				" ",
				"INVOICE",
				"",
				"Acme Credit",
				"1 Main St",
				"Suite 2",
				"Austin, TX 78701",
				"Phone: 555-0100 ext.12",
				"",
				"Bill to: Ann M Lee",
				"2 Oak Ave",
				"Dallas, TX 75201",
				"",
				"Credit repair service",
				"",
				"Charged: 300",
				"Paid: 100",
				"Due: 200",
				"",
				"[picture: " + documentsPath + "Logo.bmp]",
				"[picture: " + documentsPath + "Logo.bmp]",
				""
			};
			Assert.Equal(expected, shown);

			// Empty wrappers leave every field blank and add no logo picture.
			WordWrapper withoutLogo = new WordWrapper(templatesPath + "Empty_base.dot");
			withoutLogo.processTemplate(templatesPath + "TestTemplate.dot", new CompanyWrapper(), new ClientWrapper());
			string[] shownWithoutLogo = shownLines(withoutLogo.preview);
			Assert.Equal(new[] { "COMPANYLOGO:  ", "COMPANYNAME:  " }, shownWithoutLogo[1..3]);
			Assert.DoesNotContain(shownWithoutLogo, line => line.StartsWith("[picture"));
		}

		[Fact]
		public void SavedDocumentOpensAndAMissingOneGivesItsError()
		{
			File.WriteAllText(documentsPath + "contract.doc", "SERVICE CONTRACT\rClient: Ann M Lee");
			FormsFiller filler = new FormsFiller(documentsPath, templatesPath);
			Exception opened = null;

			// OpenWithMicrosoftWord looks the name up in the documents folder, shows the document
			// and returns null or the error.
			string[] shown = shownLines(() => opened = filler.OpenWithMicrosoftWord("contract.doc"));

			Assert.Null(opened);
			Assert.Equal(new[] { "SERVICE CONTRACT", "Client: Ann M Lee", "" }, shown);
			// A missing document gives its FileNotFoundException back instead of throwing it.
			Assert.IsType<FileNotFoundException>(filler.OpenWithMicrosoftWord("absent.doc"));
		}
	}
}
