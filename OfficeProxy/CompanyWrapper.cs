/*
 * Holds the issuing company's name, address, contact details, logo path, and the warranty and
 * invoice text that WordWrapper.processTemplate types into form fields. Fields start as a single
 * space so unset values print as blank. Logo alone starts empty, which processTemplate reads as no
 * logo. Every setter except Name, Address1 and Logo ignores an empty string and keeps the earlier
 * value, and those setters throw on null because they read Length.
 */
using System;

namespace OfficeProxy
{
    public class CompanyWrapper
    {
        /// <summary>
        /// Leaves every field at its default; values are set afterwards through the properties.
        /// </summary>
        public CompanyWrapper()
        {
        }

        string name = " ";
        public string Name
        {
            get { return name; }
            set {  name =value; }
        }

        string address1 = " ";
        public string Address1
        {
            get { return address1; }
            set { address1 = value; }
        }

        string address2 = " ";
        public string Address2
        {
            get { return address2; }
            set { if (value.Length > 0) address2 = value; }
        }

        /// <summary>
        /// Has no setter; it is composed from city, state and zip on each read, so "Austin", "TX"
        /// and "78701" give "Austin, TX 78701".
        /// </summary>
        public string Address3
        {
            get { return String.Format("{0}, {1} {2}", city, state, zip); }
        }

        string city = " ";
        public string City
        {
            get { return city; }
            set { if (value.Length > 0) city = value;}
        }

        string state = " ";
        public string State
        {
            get { return state; }
            set { if (value.Length > 0) state = value;}
        }

        string zip = " ";
        public string Zip
        {
            get { return zip; }
            set { if (value.Length > 0) zip =value;}
        }

        string agentName = " ";
        public string AgentName
        {
            get { return agentName; }
            set { if(value.Length>0) agentName = value; }
        }

        string workPhone = " ";
        public string WorkPhone
        {
            get { return workPhone; }
            set { if (value.Length > 0) workPhone = value; }
        }

        string workExtension = " ";
        public string WorkExtension
        {
            get { return workExtension; }
            // Stored as given: Company.WorkExtension already carries its "ext." prefix.
            set { if (value.Length > 0) workExtension = value; }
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

        string website = " ";
        public string Website
        {
            get { return website; }
            set { if (value.Length > 0) website = value; }
        }

        /// <summary>
        /// Starts empty rather than as a space because processTemplate compares it with "" to
        /// decide whether to add a picture; any other value is passed to Word as a picture file
        /// name.
        /// </summary>
        string logo = "";
        public string Logo
        {
            get { return logo; }
            set { logo = value; }
        }

        /// <summary>
        /// The warranty and invoice text are typed whole into the matching form field.
        /// </summary>
        string warrantyContent = " ";
        public string WarrantyContent
        {
            get { return warrantyContent; }
            set { if (value.Length > 0) warrantyContent = value; }
        }

        string invoiceContent = " ";
        public string InvoiceContent
        {
            get { return invoiceContent; }
            set { if (value.Length > 0) invoiceContent = value; }
        }
    }
}
