/*
 * Holds the company details as strings that start as a single space; the logo starts empty. Most
 * setters ignore an empty value, so the earlier text stays. Name, Address1 and Logo accept any
 * value. Address3 builds the city, state and zip line from the stored parts.
 */
#region using directives


#endregion

namespace BusinessRules
{
	/// <summary>
	/// Summary description for Company.
	/// </summary>
	public class Company
	{
		private string name=" ";
		private string address1=" ";
		private string address2=" ";
		private string city=" ";
		private string state=" ";
		private string zip=" ";
		private string agentName=" ";
		private string workPhone=" ";
		private string workExtension=" ";
		private string faxPhone=" ";
		private string email=" ";
		private string website=" ";
		/// <summary>
		/// The only field that starts empty rather than as a single space.
		/// </summary>
		private string logo="";
		private string warrantyContent=" ";
		private string invoiceContent=" ";
		
		#region Properties

			public string Name
			{
				get { return name; }
				set { name=value; }
			}

			public string Address1
			{
				get { return address1; }
				set { address1=value; }
			}

			public string Address2
			{
				get { return address2; }
				set
				{
					// An empty string keeps the old value; a null value throws when its Length is
					// read.
					if(value.Length>0)
						address2=value;
				}
			}

			public string Address3
			{
				// Example: city Austin, state TX and zip 78701 give "Austin, TX 78701"; parts
				// never set show as single spaces.
				get { return string.Format("{0}, {1} {2}",city,state,zip); }
			}

			public string City
			{
				get { return city; }
				set
				{
					if(value.Length>0)
						city=value;
				}
			}

			public string State
			{
				get { return state; }
				set
				{
					if(value.Length>0)
						state=value;
				}
			}

			public string Zip
			{
				get { return zip; }
				set
				{
					if(value.Length>0)
						zip=value;
				}
			}

			public string AgentName
			{
				get { return agentName; }
				set
				{
					if(value.Length>0)
						agentName=value;
				}
			}

			public string WorkPhone
			{
				get { return workPhone; }
				set
				{
					if(value.Length>0)
						workPhone=value;
				}
			}

			public string WorkExtension
			{
				get { return workExtension; }
				set
				{
					// Stores the value with an "ext." prefix, so "12" reads back as "ext.12".
					// Writing that text back in gives "ext.ext.12".
					if(value.Length>0)
						workExtension="ext."+value;
				}
			}

			public string FaxPhone
			{
				get { return faxPhone; }
				set
				{
					if(value.Length>0)
						faxPhone=value;
				}
			}

			public string Email
			{
				get { return email; }
				set
				{
					if(value.Length>0)
						email=value;
				}
			}

			public string Website
			{
				get { return website; }
				set
				{
					if(value.Length>0)
						website=value;
				}
			}

			public string Logo
			{
				get { return logo; }
				set { logo=value; }
			}

			public string WarrantyContent
			{
				get { return warrantyContent; }
				set
				{
					if(value.Length>0)
						warrantyContent=value;
				}
			}

			public string InvoiceContent
			{
				get { return invoiceContent; }
				set
				{
					if(value.Length>0)
						invoiceContent=value;
				}
			}
			#endregion
	}
}
