/*
 * Builds one Company from the first row of the stored "company" table. The constructor picks a
 * storage adapter, and retrieveCompany has it fill an untyped table, then copies columns by
 * position into the Company's string properties.
 */
using System.Data;
using BusinessRules;
using Database;

namespace Database {
	public class CompanyFactory {
		private PersistenceAdapter storage;

		/// <summary>
		/// A null adapter falls back to a new default PersistenceAdapter, so storage is never null
		/// afterwards.
		/// </summary>
		public CompanyFactory(PersistenceAdapter pAdapter) {
			if (pAdapter != null) {
				storage = pAdapter;
			}
			else {
				storage = new PersistenceAdapter();
			}
		}


		public BusinessRules.Company retrieveCompany() {
			DataTable companyDataTable = new DataTable("company");

			int i;

			// Fill loads rows by position, so the table needs enough columns; fifteen unnamed
			// columns take rows of up to fifteen values.
			for (i = 0; i < 15; i++) {
				companyDataTable.Columns.Add();
			}

			storage.Fill(companyDataTable);

			BusinessRules.Company companyItem = new BusinessRules.Company();
			// Only row 0 is read, and an empty table throws here; columns 0, 11 and 14 are not
			// copied.
			companyItem.Name = companyDataTable.Rows[0].ItemArray[1].ToString();
			companyItem.Address1 = companyDataTable.Rows[0].ItemArray[2].ToString();
			companyItem.Address2 = companyDataTable.Rows[0].ItemArray[3].ToString();
			companyItem.City = companyDataTable.Rows[0].ItemArray[4].ToString();
			companyItem.State = companyDataTable.Rows[0].ItemArray[5].ToString();
			companyItem.Zip = companyDataTable.Rows[0].ItemArray[6].ToString();
			companyItem.AgentName = companyDataTable.Rows[0].ItemArray[7].ToString();
			companyItem.WorkPhone = companyDataTable.Rows[0].ItemArray[8].ToString();
			companyItem.WorkExtension = companyDataTable.Rows[0].ItemArray[9].ToString();
			companyItem.FaxPhone = companyDataTable.Rows[0].ItemArray[10].ToString();
			companyItem.Website = companyDataTable.Rows[0].ItemArray[12].ToString();
			companyItem.Logo = companyDataTable.Rows[0].ItemArray[13].ToString();

			return companyItem;
		}
	}
}
