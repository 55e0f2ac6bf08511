#region using directives

using System;

#endregion

namespace BusinessRules
{
	/// <summary>
	/// Summary description for Bureau.
	/// </summary>
	public class Bureau : Actor
	{
		public Bureau(decimal pID, string pBureauName)
		{
			id = pID;
			firstName = pBureauName;
			addresses = new System.Collections.ArrayList(1);
		}
		
		#region Properties

			/// <summary>
			/// Gets or sets the mail address of the bureau.
			/// </summary>
			public Address MailAddress
			{
				get
				{
					foreach(Address address in addresses)
						if(address.Type==AddressType.Mail)
							return address;
					return null;
				}
				set
				{
					if(value!=null)
						if(value.Type==AddressType.Mail)
						{
							addresses.Remove(MailAddress);
							addresses.Add(value);
						}
						else
							throw new System.TypeLoadException();
				}
			}
		#endregion
	}
}
