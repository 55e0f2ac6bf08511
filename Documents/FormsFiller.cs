/*
 * Fills Word templates with company and client data through the OfficeProxy wrapper, and opens
 * finished documents for the user. The constructor creates one WordWrapper from the base template,
 * and fillTemplate and preview both act on that shared instance. fillTemplate maps a Template
 * value to a .dot file, copies the ClientData and Company values into the wrapper types, and
 * passes all three to processTemplate. OpenWithMicrosoftWord tries the wrapper first, then starts
 * Word and then WordPad as separate processes.
 */
using System;
using BusinessRules;
using OfficeProxy;
using System.Diagnostics;

namespace Documents
{
	public enum Template{PowerOfAttorney, ServiceContract, TermsAndConditions, Checklist, DoNotForget, Invoice, Labels, Test};

	public class FormsFiller
	{
		private string documentsPath;
		private string templatesPath;
		private WordWrapper wordApp;

		/// <summary>
		/// Both paths are joined to file names by plain concatenation, so each must end with a
		/// directory separator.
		/// </summary>
		public FormsFiller(string pDocumentsPath, string pTemplatesPath)
		{
			this.documentsPath = pDocumentsPath;
			this.templatesPath = pTemplatesPath;
			this.wordApp = new WordWrapper(this.templatesPath + "Empty_base.dot");
		}

		public void fillTemplate(Template pForm, Company pCompany, ClientData pClient){
			string template;
			
			// Each enum member maps to exactly one template file. A cast value outside the enum
			// leaves template null, and the method returns before building any wrapper.
			switch (pForm){
				case Template.PowerOfAttorney:{template = this.templatesPath + "Power_of_Attorney.dot"; break;}
				case Template.ServiceContract:{template = this.templatesPath + "Service_Contract.dot"; break;}
				case Template.TermsAndConditions:{template = this.templatesPath + "Terms_and_Conditions.dot"; break;}
				case Template.Checklist:{template = this.templatesPath + "Checklist.dot"; break;}
				case Template.DoNotForget:{template = this.templatesPath + "Important_Information.dot"; break;}
				case Template.Invoice:{template = this.templatesPath + "Invoice.dot"; break;}
				case Template.Labels:{template = this.templatesPath + "Labels.dot"; break;}
				case Template.Test:{template = this.templatesPath + "TestTemplate.dot"; break;}
				default:{ template = null; break;}
			}

			if (template == null)
				return;

			ClientWrapper client = new ClientWrapper();
			client.City = pClient.City;
			client.CurrentAddress = pClient.CurrentAddress;
			client.DateBirth = pClient.DateBirth;
			client.Email = pClient.Email;
			client.FaxPhone = pClient.FaxPhone;
			client.FirstName = pClient.FirstName;
			client.HomePhone = pClient.HomePhone;
			client.LastName = pClient.LastName;
			client.MiddleName = pClient.MiddleName;
			client.MobilePhone = pClient.MobilePhone;
			client.Ssn = pClient.Ssn;
			client.State = pClient.State;
			client.TotalCharged = pClient.TotalCharged;
			client.TotalDue = pClient.TotalDue;
			client.TotalPaid = pClient.TotalPaid;
			// This value already carries any " ext." suffix, because ClientData exposes the
			// extension only through its WorkPhone getter.
			client.WorkPhone = pClient.WorkPhone;
			client.Zip = pClient.Zip;

			CompanyWrapper company = new CompanyWrapper();
			company.Name = pCompany.Name; 
			company.Website = pCompany.Website;
			// The logo is a fixed file in the documents folder, not a value taken from the Company
			// object.
			company.Logo = this.documentsPath + "Logo.bmp";
			company.Address1 = pCompany.Address1;
			company.Address2 = pCompany.Address2;
			company.AgentName = pCompany.AgentName;
			company.City = pCompany.City;
			company.Email = pCompany.Email;
			company.FaxPhone = pCompany.FaxPhone;
			company.InvoiceContent = pCompany.InvoiceContent;
			company.State = pCompany.State;
			company.WarrantyContent = pCompany.WarrantyContent;
			company.WorkExtension = pCompany.WorkExtension;
			company.WorkPhone = pCompany.WorkPhone;
			company.Zip = pCompany.Zip;

			wordApp.processTemplate(template, company, client);
		}

		/// <summary>
		/// Acts on the same WordWrapper instance that fillTemplate used.
		/// </summary>
		public void preview(){
			this.wordApp.preview();
		}

		// pFilename contains the document relative path from its root folder
		public Exception OpenWithMicrosoftWord(string pFilename){

			// Keeps the interop failure so the caller receives it only when neither fallback
			// process could be started.
			Exception returnException = null;
			try {
				string docPath = this.documentsPath + pFilename;
				// Trying to open it with interop
				this.wordApp.openExistentDocument(docPath);
				return null;
			}
			catch(Exception ex){
				returnException = ex;

				// Opening document in word 2003, tried with quotes around the document because of spaces in the path, and quotes around the app too.
				string parameters = "\"" + this.documentsPath + pFilename + "\"";
				// The quotes keep a path with spaces together as one file name and one argument.
				string app = "\"" + System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "\\Microsoft Office\\OFFICE11\\WINWORD\"";

				try{
					using Process wordProcess = new Process();
					wordProcess.EnableRaisingEvents = false;
					wordProcess.StartInfo.FileName = app;
					wordProcess.StartInfo.Arguments = parameters;
					wordProcess.Start();
					return null;
				}
				catch{
					// If Word cannot be started, WordPad is tried with the same quoted document
					// path.
					string app2 = "\"" + System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "\\Windows NT\\Accessories\\wordpad\"";
					try{
						using Process wpProcess = new Process();
						wpProcess.EnableRaisingEvents = false;
						wpProcess.StartInfo.FileName = app2;
						wpProcess.StartInfo.Arguments = parameters;
						wpProcess.Start();
						return null;
					}
					catch{
					}
				}
			}
			
			
			
			// This line is reached only when all three attempts threw. It returns the first,
			// interop exception and drops the two from the process starts.
			return returnException;
		}

	}
}
