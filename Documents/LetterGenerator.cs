/*
 * Builds the text of credit-report request and dispute letters for one owner, then saves that text
 * as a Word document or a plain text file. The constructor stores the owner details and the
 * templates path, and SelectBureau supplies the recipient. Each Generate method appends fixed text
 * with numbered placeholders to a StringBuilder. It adds one paragraph per item through
 * InsertCreditItems or InsertInformationItems, then fills the placeholders in a single
 * string.Format call. Line breaks are lone carriage returns throughout.
 */
using System;
using System.IO;
using BusinessRules;
using System.Text;
using System.Collections;
using OfficeProxy;

namespace Documents
{
	/// <summary>
	/// Generates different types of letters given some data
	/// </summary>
	public class LetterGenerator
	{
		/// <summary>
		/// Printed through a {n:d} placeholder using only its Date part, so the time of day never
		/// appears.
		/// </summary>
		private DateTime date;
		private string bureauName;
		private string bureauAddress;
		private string ownerName;
		private DateTime ownerBirthdate;
		private string ownerSSN;
		private string ownerCurrentAddress;
		/// <summary>
		/// May be null. GenerateGetReport checks it to decide whether to add the former-address
		/// sentence.
		/// </summary>
		private string ownerPreviousAddress;
		/// <summary>
		/// Because this is a string, the C0 in {8:C0} has no effect, and the text is printed as
		/// given after the literal dollar sign.
		/// </summary>
		private string reportFee;
		private string templatesPath;

		public LetterGenerator(DateTime pDate, string pOwnerName, DateTime pOwnerBirthdate, string pOwnerSSN, string pOwnerCurrentAddress, string pOwnerPreviousAddress, string pReportFee, string pTemplatesPath)
		{
			this.date = pDate;
			this.ownerName = pOwnerName;
			this.ownerBirthdate = pOwnerBirthdate;
			this.ownerSSN = pOwnerSSN;
			this.ownerCurrentAddress = pOwnerCurrentAddress;
			this.ownerPreviousAddress = pOwnerPreviousAddress;
			this.reportFee = pReportFee;
			this.templatesPath = pTemplatesPath;
		}

		/// <summary>
		/// Call this before any Generate method. Otherwise bureauName and bureauAddress are null,
		/// and string.Format prints those header lines empty.
		/// </summary>
		public void SelectBureau(string pBureauName, string pBureauAddress)
		{
            this.bureauName = pBureauName;
            this.bureauAddress = pBureauAddress;
		}

		public string GenerateGetReport(int pStyle, bool hasDrivingLicense, bool hasSSCard, bool hasUtilityBill)
		{
			StringBuilder template = new StringBuilder("");
			// date, bureauName, bureauAddress, ownerName, ownerBirthdate, ownerSSN, ownerCurrentAddress, ownerPreviousAddress, reportFee
			template.Append("{0:d}\r\r{1}\r{2}\r\rDear credit bureau,\r\r");
			template.Append("Please send me a copy of my credit report.\r\r");
			template.Append("My full name is {3}\rMy birth date is {4:d}\rMy Social Security number is {5}\rMy current address is \r{6}\r\r");
			// Index 7 is referenced only when this sentence is added. string.Format ignores unused
			// arguments, so a null previous address simply leaves out the paragraph.
			if (this.ownerPreviousAddress != null)
				template.Append("I formerly lived at \r {7}\r\r");
			template.Append("\rEnclosed, also please find a check for ${8:C0}");

			// The separator before the card depends on which later items exist. Card plus bill
			// gives ", a photocopy of my Social Security card and a utility bill showing my
			// current address". The card alone gives " and a photocopy of my Social Security
			// card".
			if (hasSSCard){
				if (!hasUtilityBill && !hasDrivingLicense)
					template.Append(" and ");
				else
					template.Append(", ");
				template.Append("a photocopy of my Social Security card");
			} 
			
			// With no bill, " and " closes the list. Card plus license gives ", a photocopy of my
			// Social Security card and a photocopy of my driving license".
			if (hasDrivingLicense){
				if (!hasUtilityBill)
					template.Append(" and ");
				else
					template.Append(", ");
				template.Append("a photocopy of my driving license");
			} 

			if (hasUtilityBill){
				template.Append(" and a utility bill showing my current address");
			} 
			template.Append(".\r\rPlease send the credit report as soon as you receive this letter.  Thank you.\r\r");			
			// The signature repeats indices 3, 6, 5 and 4. A placeholder may appear any number of
			// times in one format string.
			template.Append("Sincerely,\r\r\r\r{3}\r{6}\rSSN# {5}\rDOB: {4:d}\r"); // Ending template

			// The whole built text is parsed as a format string, so every brace in it must belong
			// to a placeholder.
			return string.Format(template.ToString(), this.date.Date, this.bureauName, this.bureauAddress, this.ownerName, this.ownerBirthdate.Date, this.ownerSSN, this.ownerCurrentAddress, this.ownerPreviousAddress, this.reportFee);
		}

		/// <summary>
		/// Produces a first dispute letter: owner and bureau header, one paragraph per selected
		/// credit item, an enclosure sentence, and a fixed copy line.
		/// </summary>
		public string GenerateLetter1(int pStyle, bool hasDrivingLicense, bool hasSSCard, bool hasUtilityBill, ArrayList pSelectedItemsList)
		{
			StringBuilder template = new StringBuilder("");
			// ownerName, ownerCurrentAddress, ownerSSN, ownerBirthdate (.date), bureauName, bureauAddress, date (.date)
			template.Append("{0}\r{1}\rSSN {2}\rDOB: {3:d}\r\r{4}\r{5}\r\r");
			template.Append("Date: {6:d}\r\r");
			template.Append("To Whom it May Concern:\r\r");
			template.Append("I’ve just reviewed my credit report and noticed there are inaccurate items reported. I am requesting you to investigate the listed items below in accordance to the Fair Credit Report Act.\r\r");

			// Adds nothing when the list is null, so the letter runs straight from the request to
			// the closing paragraph.
			InsertCreditItems(pSelectedItemsList, template);
            
			template.Append("Your immediate attention to this matter is greatly appreciated. I would like to receive a copy of my updated credit report once the investigation is accomplished.\r");
			template.Append("I have enclosed");

			if (hasSSCard){
				template.Append(" a copy of my Social Security card");
			} 
			
			// The separators make the enclosures read as a list. For example, license plus bill
			// gives " a copy of my driver's license and a utility bill showing my current address".
			if (hasDrivingLicense){
				// The single space is needed here because no earlier item supplied a leading one.
				if (!hasSSCard)
					template.Append(" ");
				else if (!hasUtilityBill)
					template.Append(" and ");
				else
					template.Append(", ");
				template.Append("a copy of my driver's license");
			} 

			if (hasUtilityBill){
				if (hasSSCard || hasDrivingLicense)
					template.Append(" and");
				template.Append(" a utility bill showing my current address");
			} 

			// {0} reuses the owner name as the signature.
			template.Append(" as proof of identity.\rSincerely,\r\r\r\r\r{0}");

			// Ending template
			template.Append("\r\r\rCC: Federal Trade Commission");

			// Argument order here differs from GenerateGetReport, so indices cannot be copied
			// between the two templates.
			return string.Format(template.ToString(), this.ownerName, this.ownerCurrentAddress, this.ownerSSN, this.ownerBirthdate.Date, this.bureauName, this.bureauAddress, this.date.Date);
		}

		/// <summary>
		/// Asks for verification from the source. The header, item paragraphs, enclosure logic and
		/// format arguments match GenerateLetter1; only the body text differs.
		/// </summary>
		public string GenerateLetter2(int pStyle, bool hasDrivingLicense, bool hasSSCard, bool hasUtilityBill, ArrayList pSelectedItemsList)
		{
			StringBuilder template = new StringBuilder("");
			// ownerName, ownerCurrentAddress, ownerSSN, ownerBirthdate (.date), bureauName, bureauAddress, date (.date)
			template.Append("{0}\r{1}\rSSN {2}\rDOB: {3:d}\r\r{4}\r{5}\r\r");
			template.Append("Date: {6:d}\r\r");
			template.Append("To Whom it May Concern:\r\r");
			template.Append("I am requesting the verification of negative items on my credit report.");
			template.Append("As you know, the Fair Credit Reporting Act requires you to follow reasonable procedures to assure maximum possible accuracy of the information held on my credit report.");
			template.Append(" Therefore, I am requesting you to re-investigate the items I am disputing at a higher standard than a computer generated inquiry or third-party database search.  I expect you to obtain verbal or written verification directly from a person at the source.\r\r");

			InsertCreditItems(pSelectedItemsList, template);
            
			template.Append("Your immediate attention to this matter is greatly appreciated.");
			template.Append(" Thirty (30) days from the date this letter is received is the time you have under 15 U.S.C Section 1681i (5) (A) to get this actions completed.");
			template.Append(" It must be understood that failure to re-verify within this time frame constitutes non-verification, and the items must be immediately deleted according to section 16811 (a).");
			template.Append("  I have full knowledge of the Fair Credit Reporting Act.\r");
			template.Append("Please send a copy of my updated credit report once the investigation is accomplished.\r\r");
			
			template.Append("I have enclosed");

			if (hasSSCard){
				template.Append(" a copy of my Social Security card");
			} 
			
			if (hasDrivingLicense){
				if (!hasSSCard)
					template.Append(" ");
				else if (!hasUtilityBill)
					template.Append(" and ");
				else
					template.Append(", ");
				template.Append("a copy of my driver's license");
			} 

			if (hasUtilityBill){
				if (hasSSCard || hasDrivingLicense)
					template.Append(" and");
				template.Append(" a utility bill showing my current address");
			} 

			template.Append(" as proof of identity.\rSincerely,\r\r\r\r\r{0}");

			// Ending template
			template.Append("\r\r\rCC: Federal Trade Commission");

			return string.Format(template.ToString(), this.ownerName, this.ownerCurrentAddress, this.ownerSSN, this.ownerBirthdate.Date, this.bureauName, this.bureauAddress, this.date.Date);
		}

		/// <summary>
		/// Formal complaint version. It uses the same header, items, enclosure logic and argument
		/// order as GenerateLetter1, with harsher body text.
		/// </summary>
		public string GenerateLetter3(int pStyle, bool hasDrivingLicense, bool hasSSCard, bool hasUtilityBill, ArrayList pSelectedItemsList)
		{
			StringBuilder template = new StringBuilder("");
			// ownerName, ownerCurrentAddress, ownerSSN, ownerBirthdate (.date), bureauName, bureauAddress, date (.date)
			template.Append("{0}\r{1}\rSSN {2}\rDOB: {3:d}\r\r{4}\r{5}\r\r");
			template.Append("Date: {6:d}\r\r");
			template.Append("To Whom it May Concern:\r\r");
			template.Append("This letter is a formal complaint that you still are reporting inaccurate credit information.");
			template.Append(" I am very distressed that you have included the below information in my credit profile due to its damaging effects on my good credit standing.");
			template.Append(" As you are no doubt aware, credit reporting laws ensure that bureaus report only accurate credit information.");
			template.Append(" No doubt, the inclusion of this inaccurate information is a mistake on either your or the reporting creditor's part. \r\r");

			InsertCreditItems(pSelectedItemsList, template);
            
			template.Append("Your immediate attention to this matter is greatly appreciated.");
			template.Append(" Thirty (30) days from the date this letter is received is the time you have under 15 U.S.C Section 1681i (5) (A) to get this actions completed.");
			template.Append(" It must be understood that failure to re-verify within this time frame constitutes non-verification, and the items must be immediately deleted according to section 16811 (a).");
			template.Append(" It is imperative that you deal with this immediately, otherwise I will be forced to seek strong legal action that might not only involve the Federal Trade Commission but also my State Attorney General. \r\r");
			
			template.Append("I will await an updated copy of my credit report to reflect these changes. ");
			template.Append("I have enclosed");

			if (hasSSCard){
				template.Append(" a copy of my Social Security card");
			} 
			
			if (hasDrivingLicense){
				if (!hasSSCard)
					template.Append(" ");
				else if (!hasUtilityBill)
					template.Append(" and ");
				else
					template.Append(", ");
				template.Append("a copy of my driver's license");
			} 

			if (hasUtilityBill){
				if (hasSSCard || hasDrivingLicense)
					template.Append(" and");
				template.Append(" a utility bill showing my current address");
			} 

			template.Append(" as proof of identity.\rSincerely,\r\r\r\r\r{0}");

			// Ending template
			template.Append("\r\r\rCC: Federal Trade Commission");

			return string.Format(template.ToString(), this.ownerName, this.ownerCurrentAddress, this.ownerSSN, this.ownerBirthdate.Date, this.bureauName, this.bureauAddress, this.date.Date);
		}

		/// <summary>
		/// Each element must be a CreditItem, or the cast throws InvalidCastException. Every item
		/// gets its Description line, then the paragraph whose AccountType matches exactly with
		/// case-sensitive string equality.
		/// </summary>
		private void InsertCreditItems(ArrayList pSelectedItemsList, StringBuilder template)
		{
			if (pSelectedItemsList == null)
				return;

			foreach(object item in pSelectedItemsList){
				CreditItem cItem = (CreditItem) item;
                template.Append(cItem.Description + "\r");
				// These checks are not chained with else, but the literals are all distinct, so
				// each item gets at most one paragraph. An unmatched type gets only its
				// description line, with no blank line after it.
				if (cItem.AccountType == "Unknown")
					template.Append("This account has been incorrectly listed due to a creditor error.\r\r");
				if (cItem.AccountType == "Balance over the limit")
					template.Append("This account has been listed as an over the limit account. The data held on this account shows an inaccurate balance and limit information. The creditor has misreported this information. Please get this account corrected and showing accurate limit and balance information.\r\r");
				if (cItem.AccountType == "Bankruptcy")
					template.Append("This account has been listed as bankruptcy. This item is not accurate. Contact the courthouse/government agency to verify the details.\r\r");
				if (cItem.AccountType == "Charge off")
					template.Append("This account has been listed as a charge off. This account was paid off and was never late.\r\r");
				if (cItem.AccountType == "Collection")
					template.Append("This account has been listed as a collection. This account was paid off and was never late.\r\r");
				if (cItem.AccountType == "Foreclosure")
					template.Append("This account has been listed as a foreclosure. This debt has been satisfied and should not be reported as foreclosure.\r\r");
				if (cItem.AccountType == "Judgment")
					template.Append("This account has been listed as a judgment. This account has been incorrectly listed due to a creditor error and I request it to be verified and deleted from my credit report.\r\r");
				if (cItem.AccountType == "Late payment")
					template.Append("This account has been listed as late payment. I was never late paying this account.\r\r");
				if (cItem.AccountType == "Profit and loss")
					template.Append("This account has been listed as a profit and loss. This account must be removed since the debt has been satisfied and therefore should not be reported as profit and loss.\r\r");
				if (cItem.AccountType == "Repossession")
					template.Append("This account has been listed as repossession. This loan was paid on time and has been erroneously listed as repossession.\r\r");
				if (cItem.AccountType == "Wrong owner")
					template.Append("This account has been listed as an incorrect account under my name and it neither belongs to me, nor I have never applied for this account. The creditor must have reported it under a similar name or has a wrong social security number. I demand this account to be deleted from my credit report.\r\r");
				if (cItem.AccountType == "Expired")
					template.Append("This account has already expired in its Statutes of Limitations. As per the FCRA, an item can only be reported up to seven (7) years from the first date of major delinquency. Please remove it immediately from my credit report.\r\r");
			}

		}


		/// <summary>
		/// Needs two lists. InformationItem entries go under headings chosen from pRequestTypesList
		/// instead of the per-account paragraphs.
		/// </summary>
		public string GenerateCorrectionsLetter(int pStyle, bool hasDrivingLicense, bool hasSSCard, bool hasUtilityBill, ArrayList pSelectedItemsList, ArrayList pRequestTypesList)
		{
			StringBuilder template = new StringBuilder("");
			// ownerName, ownerCurrentAddress, ownerSSN, ownerBirthdate (.date), bureauName, bureauAddress, date (.date)
			template.Append("{0}\r{1}\rSSN {2}\rDOB: {3:d}\r\r{4}\r{5}\r\r");
			template.Append("Date: {6:d}\r\r");
			template.Append("To Whom it May Concern:\r\r");
			template.Append("I’ve just reviewed my credit report and noticed there are several inaccurate items on my report as follows: \r");

			InsertInformationItems(pSelectedItemsList, template, pRequestTypesList);
            
			template.Append("\rI anticipate your response and an updated copy of my credit report.\r\r");
			template.Append("I have enclosed");
			
			if (hasSSCard){
				template.Append(" a copy of my Social Security card");
			} 
			
			if (hasDrivingLicense){
				if (!hasSSCard)
					template.Append(" ");
				else if (!hasUtilityBill)
					template.Append(" and ");
				else
					template.Append(", ");
				template.Append("a copy of my driver's license");
			} 

			if (hasUtilityBill){
				if (hasSSCard || hasDrivingLicense)
					template.Append(" and");
				template.Append(" a utility bill showing my current address");
			} 

			template.Append(" as proof of identity.\rSincerely,\r\r\r\r\r{0}");

			// Ending template
			template.Append("\r\r\rCC: Federal Trade Commission");

			return string.Format(template.ToString(), this.ownerName, this.ownerCurrentAddress, this.ownerSSN, this.ownerBirthdate.Date, this.bureauName, this.bureauAddress, this.date.Date);
		}

		/// <summary>
		/// Output order follows pRequestTypesList, not item order. For example, types "Misspelled
		/// name" then "Unauthorized inquiry", with one name item and two inquiry items, give the
		/// name heading and one line, then the inquiry heading, two lines and its closing
		/// sentences.
		/// </summary>
		private void InsertInformationItems(ArrayList pSelectedItemsList, StringBuilder template, ArrayList pRequestTypesList)
		{
			if (pSelectedItemsList == null)
				return;

			// Returns early only for a null item list. A null type list with items present throws
			// when enumerated.
			foreach(object type in pRequestTypesList){
				ArrayList itemDescriptions = new ArrayList();
				foreach(object item in pSelectedItemsList){
					InformationItem informationItem = (InformationItem) item;
					// Types and items are both cast, so a non-string type or a non-InformationItem
					// entry throws InvalidCastException. Types with no matching items, or other
					// than the three named strings, add no text.
					if (informationItem.RequestType == (string) type )
					{
						itemDescriptions.Add(informationItem.Description + "\r");
					}
				}


				if (itemDescriptions.Count > 0){
					if ((string)type == "Wrong or old address"){
						template.Append("\rThe following addresses are not mine, neither I lived there before. ");
						template.Append("Due to the huge amount of identity theft cases, I strongly ask you ");
						template.Append("to please delete these addresses from my report immediately to avoid future problems.\r\r");
						foreach(string stringItem in itemDescriptions){
							template.Append(stringItem);
						}
					}
					if ((string)type == "Misspelled name"){
						template.Append("\rThe following misspelled names must be deleted from my report. ");
						template.Append("The only name I have always used to ask for credit should display like in my social security card. ");
						template.Append("Failure to delete these names will increase the risk of ID theft. ");
						template.Append("Displaying wrong or misspelled names with prior knowledge might hold the credit bureau responsible if someone uses them with fraudulent purposes.\r\r");
						foreach(string stringItem in itemDescriptions){
							template.Append(stringItem);
						}
					}
					// This is the only section that adds text after its list of descriptions.
					if ((string)type == "Unauthorized inquiry"){
						template.Append("\rI request that you remove immediately the following unauthorized inquiries from my credit report.\r\r");
						foreach(string stringItem in itemDescriptions){
							template.Append(stringItem);
						}
						template.Append("\rI never authorized any of those inquiries and when I requested proof from the creditor, they were unable to provide me with any proof otherwise; ");
						template.Append("therefore it is the credit bureaus responsibility to remove them.\r\r");
					}
				}
			}

		}


		/// <summary>
		/// Creates a new WordWrapper on each call, separate from any FormsFiller instance, and
		/// passes the text, target file name and empty letter template to generateLetter.
		/// </summary>
		public void ExportWord2003(string pContent, string pFileName){
			WordWrapper wApp = new WordWrapper();
			wApp.generateLetter(pContent, pFileName, this.templatesPath + "Empty_letter.dot");
		}


		/// <summary>
		/// FileMode.Create overwrites an existing file of that name. StreamWriter writes UTF-8 by
		/// default, and the writer is flushed and closed before the FileStream.
		/// </summary>
		public void ExportTxt(string pContent, string pFileName){
			FileStream fStream = new FileStream(pFileName, FileMode.Create);
			StreamWriter wStream = new StreamWriter(fStream);
			wStream.Write(pContent);
			wStream.Flush();
			wStream.Close();
			fStream.Close();
		}

	}
}
