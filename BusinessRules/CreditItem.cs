/*
 * Read-only record of a credit account, set once by the constructor: account number, creditor,
 * account type and which of three bureaus list it. Priority counts those bureau flags, and two
 * properties format the record for display.
 */
#region using directives


#endregion

namespace BusinessRules
{
	/// <summary>
	/// Summary description for CreditItem.
	/// </summary>
	public class CreditItem
	{
		private string accountNumber;
		private bool isExperian;
		private bool isEquifax;
		private bool isTransUnion;
		private string creditor;
		private string accountType;
		
		public CreditItem(string pAccountNumber, bool pIsExperian, bool pIsEquifax, bool pIsTransUnion, string pCreditor, string pAccountType)
		{
			accountNumber = pAccountNumber;
			isExperian = pIsExperian;
			isEquifax = pIsEquifax;
			isTransUnion = pIsTransUnion;
			creditor = pCreditor;
			accountType = pAccountType;
		}

		#region Properties
			public string AccountNumber
			{
				get
				{
					return accountNumber;
				}
			}

			public bool IsExperian
			{
				get
				{
					return isExperian;
				}
			}

			public bool IsEquifax
			{
				get
				{
					return isEquifax;
				}
			}

			public bool IsTransUnion
			{
				get
				{
					return isTransUnion;
				}
			}

			public string Creditor
			{
				get
				{
					return creditor;
				}
			}

			public int Priority
			{
				get
				{
					// Priority is the number of flags set, from 0 to 3; Experian and TransUnion
					// without Equifax gives 2.
					int bureauCount = 0;

					if(isExperian) bureauCount++;
					if(isEquifax) bureauCount++;
					if(isTransUnion) bureauCount++;

					return bureauCount;
				}
			}

			public string AccountType
			{
				get
				{
					return accountType;
				}
			}

			public string Description
			{
				get
				{
					return string.Format("Creditor: {0} - Account #{1}",creditor, accountNumber);
				}
			}

			public string Text
			{
				get
				{
					// Adds the account type in parentheses to the Description text, e.g.
					// "Creditor: X - Account #123 (Revolving)".
					return string.Format("Creditor: {0} - Account #{1} ({2})",creditor, accountNumber, accountType);
				}
			}
		#endregion
	}
}
