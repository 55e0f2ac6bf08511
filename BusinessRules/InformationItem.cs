/*
 * Read-only record of one piece of information with three bureau flags and a request type, all
 * fixed by the constructor. Priority counts the flags that are set, and the formatted properties
 * present the record for display.
 */
#region using directives


#endregion

namespace BusinessRules
{
	/// <summary>
	/// Summary description for InformationItem.
	/// </summary>
	public class InformationItem
	{
		private string information;
		private bool isExperian;
		private bool isEquifax;
		private bool isTransUnion;
		private string requestType;

		public InformationItem(string pInformation, bool pIsExperian, bool pIsEquifax, bool pIsTransUnion, string pRequestType)
		{
			information = pInformation;
			isExperian = pIsExperian;
			isEquifax = pIsEquifax;
			isTransUnion = pIsTransUnion;
			requestType = pRequestType;
		}
		#region Properties
			public string Information
			{
				get
				{
					return information;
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

			public int Priority
			{
				get
				{
					// Counts the bureau flags that are set, from 0 to 3; all three set gives 3.
					int bureauCount = 0;

					if(isExperian) bureauCount++;
					if(isEquifax) bureauCount++;
					if(isTransUnion) bureauCount++;

					return bureauCount;
				}
			}

			public string RequestType
			{
				get
				{
					return requestType;
				}
			}
		
			public string Description
			{
				get
				{
					// Returns the information alone; a null value comes out as an empty string
					// through the format call.
					return string.Format("{0}",information);
				}
			}

			public string Text
			{
				get
				{
					// Example: information "Name variation" with request type "Remove" gives "Name
					// variation (Remove)".
					return string.Format("{0} ({1})",information, requestType);
				}
			}
		#endregion
	}
}
