/*
 * Actor subtype that adds a read-only web site. Its constructor assigns no address list, so the
 * inherited list stays null.
 */
#region using directives


#endregion

namespace BusinessRules
{
	/// <summary>
	/// Summary description for Courier.
	/// </summary>
	public class Courier : Actor
	{
		private string webSite;

		public Courier(decimal pID, string pCourierName, string pWebSite)
		{
			id = pID;
			firstName = pCourierName;
			webSite = pWebSite;
		}
		#region Properties
			public string Website
			{
				get { return webSite; }
			}
		
		#endregion
	}
}
