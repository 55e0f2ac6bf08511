/*
 * Keeps each DataTable as an XML schema file and an XML data file named after the table, in a
 * common database folder. Folder paths are rebuilt on each access by appending appSettings values
 * to a system folder, with no separator added. Fill reads both files and copies their rows into
 * the caller's table; Store writes the caller's non-deleted rows back out.
 */
using System;
using System.Data;
using System.Configuration;
using BusinessRules;
using Database;

namespace Database {
	public class PersistenceAdapter {
		public string ApplicationDirectory {
			get {
				return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + ConfigurationManager.AppSettings.Get("appDirectory");
			}
		}


		public string WorkDirectory {
			get {
				return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + ConfigurationManager.AppSettings.Get("workDirectory");
			}
		}

		public string CommonDatabaseDirectory {
			get {
				return WorkDirectory + ConfigurationManager.AppSettings.Get("commonDatabaseDirectory");
			}
		}

		public string ProjectDocumentsDirectory {
			get {
				return WorkDirectory + ConfigurationManager.AppSettings.Get("projectsDirectory") + ConfigurationManager.AppSettings.Get("projectDocumentsDirectory");
			}
		}

		public string TemplatesDirectory {
			get {
				return ApplicationDirectory + ConfigurationManager.AppSettings.Get("templatesDirectory");
			}
		}

		public void Fill(DataTable pDataTable) {
			DataSet storageDataSet = new DataSet(pDataTable.TableName);
			string schemaFileName = _buildFileName(pDataTable.TableName, "xsd");
			storageDataSet.ReadXmlSchema(schemaFileName);
			string dataFileName = _buildFileName(pDataTable.TableName, "xml");
			storageDataSet.ReadXml(dataFileName, XmlReadMode.Auto);
			pDataTable.BeginLoadData();
			foreach (DataRow storageRow in storageDataSet.Tables[0].Rows) {
				// Passing true accepts changes, so loaded rows are Unchanged; with a primary key,
				// matching rows are updated instead of added.
				pDataTable.LoadDataRow(storageRow.ItemArray, true);
			}
			pDataTable.EndLoadData();
		}
		public void Store(DataTable pDataTable) {
			DataSet storageDataSet = new DataSet(pDataTable.TableName);
			DataTable storageDataTable = pDataTable.Clone();
			foreach (DataRow storageRow in pDataTable.Rows) {
				// Deleted rows are skipped because their ItemArray cannot be read; the copy goes
				// into a Clone so the caller's table keeps its own rows and state.
				if (storageRow.RowState != DataRowState.Deleted) {
					storageDataTable.Rows.Add(storageRow.ItemArray);
				}
			}
			storageDataSet.Tables.Add(storageDataTable);

			string storageFileName = _buildFileName(pDataTable.TableName, "xsd");
			storageDataSet.WriteXmlSchema(storageFileName);
			storageFileName = _buildFileName(pDataTable.TableName, "xml");
			// The schema is already in its own .xsd file, so the data file is written without an
			// inline schema, matching what Fill reads.
			storageDataSet.WriteXml(storageFileName, XmlWriteMode.IgnoreSchema);
		}
		private string _buildFileName(string pTableName, string pExtension) {
			return				CommonDatabaseDirectory + pTableName + "." + pExtension;
		}
	}
}
