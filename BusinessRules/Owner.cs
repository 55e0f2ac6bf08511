/*
 * A person Actor that adds middle and last name, birth date, SSN and a settable email. Its
 * addresses live in the inherited list. Each address getter returns the first entry of its type,
 * and each setter swaps that entry for the new one.
 */
#region using directives

using System;
using System.Collections;

#endregion

namespace BusinessRules
{
	/// <summary>
	/// Summary description for Owner.
	/// </summary>
	public class Owner : Actor
	{
		private string middleName;
		private string lastName;
		private string ssn;
		private DateTime birthDate;
		private string email;

		public Owner(decimal pID, string pFirstName, string pMiddleName, string pLastName, DateTime pBirthDate, string pSSN)
		{
			id = pID;
			firstName = pFirstName;
			middleName = pMiddleName;
			lastName = pLastName;
			birthDate = pBirthDate;
			ssn = pSSN;
			addresses = new ArrayList();
		}
		#region Properties

			/// <summary>
			/// Gets the current address of the current instance.
			/// </summary>
			public Address CurrentAddress
			{
				get
				{
					foreach(Address address in addresses)
						if(address.Type==AddressType.Current)
							return address;
					return null;
				}
				set
				{
					// A null value is ignored; an address of another type throws
					// TypeLoadException. Remove calls the getter first, so the old current address
					// is dropped before the new one is added. With none present, Remove gets null
					// and changes nothing.
					if(value!=null)
						if(value.Type==AddressType.Current)
						{
							addresses.Remove(CurrentAddress);
							addresses.Add(value);
						}
						else
							throw new System.TypeLoadException();
				}
			}

			/// <summary>
			/// Gets or sets the Previous address of the owner.
			/// </summary>
			public Address PreviousAddress
			{
				get
				{
					foreach(Address address in addresses)
						if(address.Type==AddressType.Previous)
							return address;
					return null;
				}
				set
				{
					if(value!=null)
						if(value.Type==AddressType.Previous)
						{
							addresses.Remove(PreviousAddress);
							addresses.Add(value);
						}
						else
							throw new System.TypeLoadException();
				}
			}

			public override string Name
			{
				// Joins the three parts with single spaces; a null middle name leaves two spaces
				// between first and last name.
				get { return string.Format("{0} {1} {2}",firstName,MiddleName,LastName); }
			}

			public DateTime BirthDate
			{
				get { return birthDate; }
			}

			public string SSN
			{
				get { return ssn; }
			}

			public string FirstName
			{
				get { return firstName; }
			}

			public string MiddleName
			{
				get { return middleName; }
			}

			public string LastName
			{
				get { return lastName; }
			}


			public string Email
			{
				get { return email; }
				set { email = value; }
			}

		#endregion

	}
}
