#region using directives

using System;

#endregion

namespace BusinessRules
{
	/// <summary>
	/// Defines the type of a letter according its purpose.
	/// </summary>
	public enum LetterType : int
	{
		/// <summary>
		/// Letter to Order a credit report from bureau(s).
		/// </summary>
		OrderReport=1,
		/// <summary>
		/// First round letter.
		/// </summary>
		FirstRound,
		/// <summary>
		/// Second round letter.
		/// </summary>
		SecondRound,
		/// <summary>
		/// Third round letter.
		/// </summary>
		ThirdRound,
		/// <summary>
		/// Letter to request corrections in the Credit Report.
		/// </summary>
		RequestCorrections
	}

	/// <summary>
	/// Summary description for Letter.
	/// </summary>
	public class Letter
	{
		private decimal	id;
		private DateTime generationDate;
		private DateTime shippingDate;
		private DateTime arrivalDate;
		private string confirmationNumber;
		private string courierName;
		private string fileName;
		private LetterType letterType;
		private Bureau bureau;

		/// <summary>
		/// Indexed by the LetterType value. "Unknown" fills index 0 so that OrderReport (1) through
		/// RequestCorrections (5) line up. A new LetterType needs a matching entry here, or Text
		/// throws.
		/// </summary>
		private string[] typeNames={"Unknown","Order credit report","First round","Second round","Third round","Request corrections"};

		public Letter(decimal pID,DateTime pGenerationDate, string pFileName, LetterType pLetterTypeID, Bureau pBureau)
		{
			id = pID;
			generationDate = pGenerationDate;
			fileName = pFileName;
			letterType = pLetterTypeID;
			bureau = pBureau;
		}

		#region Properties

			public decimal ID
			{
				get { return id; }
			}

			public Bureau Bureau
			{
				get { return bureau; }
			}

			public LetterType Type
			{
				get { return letterType; }
			}

			public string Text
			{
				// Needs a non-null bureau. The date uses the current culture's short date format.
				get { return string.Format("{0} - {1} ({2:d})",typeNames[(int)letterType],bureau.Name,generationDate); }
			}

			public DateTime GenerationDate
			{
				get
				{
					return generationDate;
				}
			}

			public DateTime ArrivalDate
			{
				get
				{
					return arrivalDate;
				}
				set
				{
					// Only dates strictly after the generation date are kept. Other values are
					// ignored without an error, and an unset date stays DateTime.MinValue.
					if(value.CompareTo(generationDate)>0)
						arrivalDate=value;
				}
			}

			public DateTime ShippingDate
			{
				get
				{
					return shippingDate;
				}
				set
				{
					// Same rule as ArrivalDate: the date must be later than generationDate, or it
					// is ignored.
					if(value.CompareTo(generationDate)>0)
						shippingDate=value;
				}
			}

			public string ConfirmationNumber
			{
				get
				{
					return confirmationNumber;
				}
				set
				{
					confirmationNumber=value;
				}
			}

			public string CourierName
			{
				get
				{
					return courierName;
				}
				set
				{
					courierName=value;
				}
			}

			public string FileName
			{
				get
				{
					return fileName;
				}
			}

		#endregion
	}
}
