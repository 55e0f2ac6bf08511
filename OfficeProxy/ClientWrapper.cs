/*
 * Holds one client's name, address, identity, contact details and account totals as strings that
 * WordWrapper types into form fields. Each value starts as a single space, so an unset value still
 * prints as blank text. The middle name, home, mobile, work and fax phone and email setters ignore
 * an empty string and keep the earlier value. Because those setters read Length, they throw on
 * null. Name and WorkPhone are built on read from the stored parts, and the extension is
 * write-only, reaching callers only through WorkPhone.
 */
using System;

namespace OfficeProxy
{
    public class ClientWrapper
    {
        string firstName = " ";
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        string middleName = " ";
        public string MiddleName
        {
            get { return middleName; }
            set { if (value.Length > 0) middleName = value; }
        }

        string lastName = " ";
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }

        /// <summary>
        /// Joins the three parts with single spaces, so defaults add spaces too: first "Ann",
        /// middle left at " " and last "Lee" gives "Ann   Lee", with three spaces between.
        /// </summary>
        public string Name
        {
            get { return String.Format("{0} {1} {2}", firstName, middleName, lastName); }
        }

        string currentAddress = " ";
        public string CurrentAddress
        {
            get { return currentAddress; }
            set { currentAddress = value; }
        }

        string city = " ";
        public string City
        {
            get { return city; }
            set { city = value; }
        }

        string state = " ";
        public string State
        {
            get { return state; }
            set { state = value; }
        }

        string zip = " ";
        public string Zip
        {
            get { return zip; }
            set { zip = value; }
        }

        string ssn = " ";
        public string Ssn
        {
            get { return ssn; }
            set { ssn = value; }
        }

        string dateBirth = " ";
        public string DateBirth
        {
            get { return dateBirth; }
            set { dateBirth = value; }
        }

        string homePhone = " ";
        public string HomePhone
        {
            get { return homePhone; }
            set { if (value.Length > 0) homePhone = value; }
        }

        string mobilePhone = " ";
        public string MobilePhone
        {
            get { return mobilePhone; }
            set { if (value.Length > 0) mobilePhone = value; }
        }

        string workPhone = " ";
        public string WorkPhone
        {
            get
            {
                // An extension that is null, empty or only whitespace, such as the default " ",
                // leaves the bare number; otherwise the trimmed extension is appended, so
                // "555-0100" with " 12 " reads "555-0100 ext.12".
                if ((workPhoneExtension != null) && (workPhoneExtension.Trim().Length > 0))
                    return String.Format("{0} ext.{1}", workPhone, workPhoneExtension.Trim());
                return workPhone;
            }
            set { if (value.Length > 0) workPhone = value; }
        }

        /// <summary>
        /// Has no getter; its value is read back only through WorkPhone.
        /// </summary>
        string workPhoneExtension = " ";
        public string WorkPhoneExtension
        {
            set { workPhoneExtension = value; }
        }

        string faxPhone = " ";
        public string FaxPhone
        {
            get { return faxPhone; }
            set { if (value.Length > 0) faxPhone = value; }
        }

        string email = " ";
        public string Email
        {
            get { return email; }
            set { if (value.Length > 0) email = value; }
        }

        /// <summary>
        /// The totals are kept as preformatted text and typed into the form as they stand; nothing
        /// here parses or adds them.
        /// </summary>
        string totalPaid = " ";
        public string TotalPaid
        {
            get { return totalPaid; }
            set { totalPaid = value; }
        }

        string totalCharged = " ";
        public string TotalCharged
        {
            get { return totalCharged; }
            set { totalCharged = value; }
        }

        string totalDue = " ";
        public string TotalDue
        {
            get { return totalDue; }
            set { totalDue = value; }
        }
    }
}
