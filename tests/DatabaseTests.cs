/*
 * Checks that PersistenceAdapter writes a table as an XML file named after the table in its
 * database folder and fills it back, and that CompanyFactory reads the stored company row by
 * column position. xUnit builds a new instance for each test, so the constructor makes sure the
 * folder exists first.
 */
using System.Data;
using System.IO;
using BusinessRules;
using Database;
using Xunit;

namespace Tests
{
	public class DatabaseTests
	{
		private PersistenceAdapter adapter = new PersistenceAdapter();

		public DatabaseTests()
		{
			Directory.CreateDirectory(adapter.CommonDatabaseDirectory);
		}

		[Fact]
		public void StoredRowsFillBackFromTheSettingsFolderWithoutDeletedOnes()
		{
			DataTable stored = new DataTable("bureaus");
			stored.Columns.Add("id", typeof(int));
			stored.Columns.Add("name");
			stored.Rows.Add(1, "Equifax");
			stored.Rows.Add(2, "Experian");
			stored.Rows.Add(3, "TransUnion");
			stored.AcceptChanges();
			// The delete comes after AcceptChanges, so the row is marked Deleted rather than
			// dropped; the fill shows it was not stored.
			stored.Rows[1].Delete();
			adapter.Store(stored);

			// Clone copies the columns only, so the rows come from the file alone.
			DataTable filled = stored.Clone();
			adapter.Fill(filled);

			Assert.EndsWith("/BackOfficeTests/Database/", adapter.CommonDatabaseDirectory);
			Assert.True(File.Exists(adapter.CommonDatabaseDirectory + "bureaus.xml"));
			Assert.Equal(2, filled.Rows.Count);
			Assert.Equal(3, filled.Rows[1]["id"]);
			Assert.Equal("TransUnion", filled.Rows[1]["name"]);
		}

		[Fact]
		public void RetrieveCompanyReadsTheStoredCompanyByPosition()
		{
			DataTable table = new DataTable("company");
			for (int i = 0; i < 15; i++)
				table.Columns.Add("column" + i);
			table.Rows.Add("1", "Acme Credit", "1 Main St", "Suite 2", "Austin", "TX", "78701", "Bob Agent", "555-0100", "12",
				"555-0101", "info@acme.example", "www.acme.example", "logo.bmp", "");
			adapter.Store(table);

			// A null adapter still finds the row that Store wrote.
			Company company = new CompanyFactory(null).retrieveCompany();

			Assert.Equal("Acme Credit", company.Name);
			Assert.Equal("Suite 2", company.Address2);
			// Address3 joins city, state and zip as "City, ST zip".
			Assert.Equal("Austin, TX 78701", company.Address3);
			Assert.Equal("Bob Agent", company.AgentName);
			Assert.Equal("555-0100", company.WorkPhone);
			Assert.Equal("ext.12", company.WorkExtension);
			Assert.Equal("555-0101", company.FaxPhone);
			Assert.Equal("www.acme.example", company.Website);
			Assert.Equal("logo.bmp", company.Logo);
		}
	}
}
