#region using directives

using System;

#endregion

namespace BusinessRules
{
	/// <summary>
	/// Defines type of addresses.
	/// </summary>
	public enum AddressType : int
	{
		/// <summary>
		/// Numbering starts at 1, so the default value 0 matches no named address type.
		/// </summary>
		Mail=1,
		Previous,
		Work,
		Current
	}

	/// <summary>
	/// Summary description for Address.
	/// </summary>
	public class Address
	{
		private string streetAddress;
		private string state;
		private string city;
		private string zip;
		private AddressType addressType;

		/// <summary>
		/// Default constructor of the class Address.
		/// </summary>
		/// <param name="pStreet">Street address</param>
		/// <param name="pCity">City</param>
		/// <param name="pState">State code (two-letters)</param>
		/// <param name="pZIP">Zip code</param>
		/// <param name="pType">Type of address</param>
		public Address(string pStreet, string pCity, string pState, string pZIP, AddressType pType)
		{
			streetAddress=pStreet;
			city=pCity;
			state=pState;
			zip=pZIP;
			addressType=pType;
		}

		#region Properties

			/// <summary>
			/// Gets the type of the current address.
			/// </summary>
			public AddressType Type
			{
				get { return addressType; }
			}

			/// <summary>
			/// Gets the street address.
			/// </summary>
			public string StreetAddress
			{
				get { return streetAddress; }
			}

			/// <summary>
			/// Gets the city of the current address.
			/// </summary>
			public string City
			{
				get { return city; }
			}

			/// <summary>
			/// Gets the zip code.
			/// </summary>
			public string Zip
			{
				get { return zip; }
			}
	
			/// <summary>
			/// Gets the current state code (e.g. GA, CA, etc).
			/// </summary>
			public string State
			{
				get { return state; }
			}

			/// <summary>
			/// Gets the full address: <c>StreetAddress</c>, a carriage return, then <c>City, State Zip</c>.
			/// </summary>
			public string Text
			{
				// The lines are separated by a lone carriage return, with no line feed. A reader
				// that expects "\r\n" will see a single line. The city, state and zip are joined
				// as "City, ST Zip".
				get { return string.Format("{0}\r{1}, {2} {3}", StreetAddress, City, State, Zip); }
			}
		#endregion
	}
}
