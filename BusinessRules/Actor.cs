/*
 * Abstract base for parties that have an identifier, a name and contact phone numbers. Subclass
 * constructors fill the protected id, name and address list. The phone numbers are read and
 * written freely through properties.
 */
#region using directives

using System.Collections;

#endregion

namespace BusinessRules
{
	/// <summary>
	/// Summary description for Actor.
	/// </summary>
	public abstract class Actor
	{
		protected decimal id;

		protected string firstName;
		
		/// <summary>
		/// Left null unless a subclass constructor assigns it; subclasses search it by address
		/// type.
		/// </summary>
		protected ArrayList addresses;

		private string homePhone;

		private string mobilePhone;

		private string workPhone;

		private string workPhoneExtension;

		private string faxPhone;

		protected Actor()
		{
		}

		#region Properties

			/// <summary>
			/// Returns only the stored first name; a subclass that keeps more name parts overrides
			/// it.
			/// </summary>
			public virtual string Name
			{
				get { return firstName; }
			}

			public decimal ID
			{
				get { return id; }
			}

			public string HomePhone
			{
				get { return homePhone; }
				set { homePhone = value; }
			}

			public string MobilePhone
			{
				get { return mobilePhone; }
				set { mobilePhone = value; }
			}

			public string WorkPhone
			{
				get { return workPhone; }
				set { workPhone = value; }
			}

			
			public string WorkPhoneExtension
			{
				get { return workPhoneExtension; }
				set { workPhoneExtension = value; }
			}


			public string FaxPhone
			{
				get { return faxPhone; }
				set { faxPhone = value; }
			}
		#endregion
		
	}
}
