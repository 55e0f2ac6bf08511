/*
 * Runs the whole chain once, end to end. It stores a company row with PersistenceAdapter and reads
 * it back through CompanyFactory, then builds an owner, a bureau and the items to dispute, and
 * checks a licence. It works out an alarm for a sent letter, then generates every letter and saves
 * one as text and one as Word before opening it again. Last, it fills each form template from the
 * company and a ClientData copied from the owner. The folders are created first because Store, the
 * exports and the logo file all write into them.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using BusinessRules;
using Database;
using Documents;

namespace Example
{
	/// <summary>
	/// Does the host program's part: starts each job of the four parts once, with the folders
	/// that PersistenceAdapter reads from App.config.
	/// </summary>
	public class Program
	{
		public static void Main()
		{
			PersistenceAdapter storage = new PersistenceAdapter();
			string documentsPath = storage.ProjectDocumentsDirectory;
			Directory.CreateDirectory(storage.CommonDatabaseDirectory);
			Directory.CreateDirectory(documentsPath);

			// Columns by position, as CompanyFactory reads them.
			DataTable companyTable = new DataTable("company");
			for (int i = 0; i < 15; i++)
				companyTable.Columns.Add();
			// The tenth value, "12", comes back as WorkExtension "ext.12", as DatabaseTests shows.
			companyTable.Rows.Add("1", "Acme Credit", "1 Main St", "Suite 2", "Austin", "TX", "78701", "Bob Agent", "555-0100", "12",
				"555-0101", "info@acme.example", "www.acme.example", "Logo.bmp", "");
			storage.Store(companyTable);
			Company company = new CompanyFactory(storage).retrieveCompany();
			// The stored row has no warranty or invoice text, so they are set after retrieval; the
			// WARRANTY and INVOICE fields of the forms read them.
			company.WarrantyContent = "Six months";
			company.InvoiceContent = "Credit repair service";
			Console.WriteLine("Company read from {0}: {1}, {2} {3}", storage.CommonDatabaseDirectory, company.Name, company.WorkPhone, company.WorkExtension);

			Owner owner = new Owner(1, "Ann", "M", "Lee", new DateTime(1970, 1, 2), "123-45-6789");
			owner.CurrentAddress = new Address("2 Oak Ave", "Dallas", "TX", "75201", AddressType.Current);
			owner.PreviousAddress = new Address("9 Elm St", "Houston", "TX", "77002", AddressType.Previous);
			Bureau bureau = new Bureau(1, "Equifax");
			bureau.MailAddress = new Address("P.O. Box 100", "Atlanta", "GA", "30374", AddressType.Mail);
			ArrayList creditItems = new ArrayList();
			creditItems.Add(new CreditItem("4000-1111", true, true, false, "Bank One", "Collection"));
			creditItems.Add(new CreditItem("5000-2222", false, true, false, "Card Co", "Late payment"));
			ArrayList informationItems = new ArrayList();
			informationItems.Add(new InformationItem("Anne Le", false, true, false, "Misspelled name"));
			informationItems.Add(new InformationItem("Store Card Inc.", false, true, true, "Unauthorized inquiry"));
			// The corrections letter groups its items in this list's order, and a type with no
			// item, like the address one here, gives no paragraph.
			ArrayList requestTypes = new ArrayList(new string[] { "Wrong or old address", "Misspelled name", "Unauthorized inquiry" });

			CHLicense license = new CHLicense("ABCDE-12345-FGHIJ-67890-1", "SN-0001");
			Console.WriteLine("Installation code: {0}", license.InstallationCode);
			// BusinessRulesTests expects check() to refuse this licence pair.
			Console.WriteLine("Licence code {0}: {1}", license.LicenseCode, license.check() ? "accepted" : "refused");

			// Thirty-five days ago falls between the 31 and 46 days that the tests map to orange
			// and red alarm.
			Letter letter = new Letter(1, DateTime.Today.AddDays(-35), "Equifax_first_round.doc", LetterType.FirstRound, bureau);
			Console.WriteLine("{0}: {1}", letter.Text, new Alarm(AlarmMode.dateLastSent).calculateStatus(letter.GenerationDate));

			// "25" is the fee that the report order prints as "a check for $25".
			LetterGenerator generator = new LetterGenerator(DateTime.Today, owner.Name, owner.BirthDate, owner.SSN,
				owner.CurrentAddress.Text, owner.PreviousAddress.Text, "25", storage.TemplatesDirectory);
			// Each letter's header holds the bureau's name and mail address, so the bureau must be
			// selected before any letter is generated.
			generator.SelectBureau(bureau.Name, bureau.MailAddress.Text);
			// Per the tests, the second flag adds the Social Security card to the enclosures, and
			// the other two flags add the licence and the utility bill.
			string[] letters = {
				generator.GenerateGetReport(0, true, true, true),
				generator.GenerateLetter1(0, true, true, true, creditItems),
				generator.GenerateLetter2(0, true, true, true, creditItems),
				generator.GenerateLetter3(0, true, true, true, creditItems),
				generator.GenerateCorrectionsLetter(0, true, true, true, informationItems, requestTypes)
			};
			foreach (string text in letters)
				Console.WriteLine("=====\n{0}", text.Replace("\r", "\n"));

			generator.ExportTxt(letters[0], documentsPath + "Equifax_report_order.txt");
			Console.WriteLine("=====\nSaved {0}Equifax_report_order.txt; Word saves and shows {1}:", documentsPath, letter.FileName);
			// The first dispute letter is saved under the Letter's file name, so that LetterOpener
			// finds it in the same folder.
			generator.ExportWord2003(letters[1], documentsPath + letter.FileName);
			Console.WriteLine("LetterOpener shows it again:");
			// An error comes back as the returned exception rather than being thrown; null means
			// the document opened.
			Exception openError = new LetterOpener(letter, documentsPath).OpenInWord2003();
			Console.WriteLine(openError == null ? "Opened " + letter.FileName : openError.Message);

			ClientData client = new ClientData();
			client.FirstName = owner.FirstName;
			client.MiddleName = owner.MiddleName;
			client.LastName = owner.LastName;
			client.CurrentAddress = owner.CurrentAddress.StreetAddress;
			client.City = owner.CurrentAddress.City;
			client.State = owner.CurrentAddress.State;
			client.Zip = owner.CurrentAddress.Zip;
			client.Ssn = owner.SSN;
			// ToShortDateString formats by the current culture.
			client.DateBirth = owner.BirthDate.ToShortDateString();
			client.HomePhone = "555-0200";
			client.WorkPhone = "555-0300";
			client.WorkPhoneExtension = "7";
			client.TotalCharged = "300";
			client.TotalPaid = "100";
			client.TotalDue = "200";
			// FormsFiller takes the company logo from the documents folder; an empty file stands for it.
			File.WriteAllText(documentsPath + "Logo.bmp", "");
			FormsFiller filler = new FormsFiller(documentsPath, storage.TemplatesDirectory);
			// Runs over the enum values from PowerOfAttorney up to Test, without Test itself, so
			// this depends on the declared order of Template.
			for (Template form = Template.PowerOfAttorney; form < Template.Test; form++)
				filler.fillTemplate(form, company, client);
			Console.WriteLine("=====\nForms:");
			// Shows all the filled forms together, with a page break between each.
			filler.preview();
		}
	}
}
