/*
 * Holds one client's name, address, personal, contact and balance values as strings, which
 * FormsFiller copies into document templates. Several setters ignore an empty string, so a blank
 * input keeps the earlier text. The Name and WorkPhone getters build their text from the stored
 * fields each time they are read.
 */
using System;

namespace Documents{
	public class ClientData
	{
		// Name
		private string firstName = " ";
		private string middleName = " ";
		private string lastName = " ";

		// Address
		private string currentAddress = " ";
		private string city = " ";
		private string state = " ";
		private string zip = " ";

		// info
		private string ssn = " ";
		private string dateBirth = " ";
		
		// Contacts
		private string homePhone = " ";
		private string mobilePhone = " ";
		private string workPhone = " ";
		private string workPhoneExtension = " ";
		private string faxPhone = " ";
		private string email = " ";

		// Account Balance
		private string totalPaid = " ";
		private string totalCharged = " ";
		private string totalDue = " ";

		/// <summary>
		/// Leaves every field at its single-space default, so a read before any set returns " " and
		/// never null.
		/// </summary>
		public ClientData()
		{
			
		}

		public string FirstName {
			get {
				return firstName;
			}
			set{
				firstName = value;
			}
		}

		public string MiddleName {
			get {
				return middleName;
			}
			set{
				// An empty string is ignored and the prior value stays. A null value throws when
				// Length is read. The phone and email setters below follow the same rule.
				if (value.Length > 0)
					middleName = value;
			}
		}

		public string LastName{
			get {
				return lastName;
			}
			set{
				lastName = value;			
			}
		}

		public string Name {
			get	{
				// Joins the three parts with single spaces. With the default " " middle name,
				// first "A" and last "B" give "A   B", with three spaces between them.
				return String.Format(@"{0} {1} {2}", this.firstName, this.middleName, this.lastName);
			}
		}

		public string CurrentAddress {
			get {
				return currentAddress;
			}
			set{
				currentAddress = value;
			}
		}

		public string City {
			get {
				return city;
			}
			set{
				city = value;
			}		
		}

		public string State {
			get {
				return state;
			}
			set{
				state = value;
			}		
		}

		public string Zip {
			get {
				return zip;
			}
			set{
				zip = value;
			}		
		}

		public string Ssn {
			get {
				return ssn;
			}
			set{
				ssn = value;
			}		
		}

		public string DateBirth {
			get {
				return dateBirth;
			}
			set{
				dateBirth = value;
			}		
		}

		public string HomePhone {
			get {
				return homePhone;
			}
			set{
				if (value.Length > 0)
					homePhone = value;
			}
		}

		public string MobilePhone {
			get {
				return mobilePhone;
			}
			set{
				if (value.Length > 0)
					mobilePhone = value;
			}
		}

		public string WorkPhone {
			get {
				// The extension is appended only when it holds non-space text. For workPhone
				// "555-0100" and extension " 12 ", the result is "555-0100 ext.12".
				if (this.workPhoneExtension != null && workPhoneExtension.Trim().Length > 0)
					return String.Format(@"{0} ext.{1}", this.workPhone, this.workPhoneExtension.Trim());
				else
					return this.workPhone;
			}
			set{
				if (value.Length > 0)
					workPhone = value;
			}		
		}

		/// <summary>
		/// This property is write-only, and its value comes out only through the WorkPhone getter.
		/// Null is accepted here because that getter checks for it.
		/// </summary>
		public string WorkPhoneExtension {
			set{
				workPhoneExtension = value;
			}		
		}

		public string FaxPhone {
			get {
				return faxPhone;
			}
			set{
				if (value.Length > 0)
					faxPhone = value;
			}
		}

		public string Email {
			get {
				return email;
			}
			set{
				if (value.Length > 0)
					email = value;
			}		
		}

		public string TotalPaid {
			get {
				return totalPaid;
			}
			set{
				totalPaid = value;
			}		
		}
		public string TotalCharged {
			get {
				return totalCharged;
			}
			set{
				totalCharged = value;
			}		
		}

		public string TotalDue {
			get {
				return totalDue;
			}
			set{
				totalDue = value;
			}		
		}


	}
}
