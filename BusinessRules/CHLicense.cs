/*
 * Derives an installation code from the machine and checks a license code against it. The
 * constructor upper-cases the license and serial, then hashes the processor identifier and machine
 * name into the installation code. check() hashes that code joined with the serial and compares
 * the result with the license. Each code is the first 20 hex characters of an MD5 hash in four
 * dash-ended groups of five, plus one check digit.
 */
#region using directives

using System;
using System.Text;
using System.Security.Cryptography;

#endregion

namespace BusinessRules
{
	/// <summary>
	/// Summary description for License.
	/// </summary>
	public class CHLicense
	{
		private const int SUBCODE_LENGTH=5;
		private const int SUBCODE_COUNT=4;
		/// <summary>
		/// 20 of the 32 hex characters that a 16-byte MD5 digest yields.
		/// </summary>
		private const int CODE_LENGTH=SUBCODE_LENGTH*SUBCODE_COUNT;
		private string installationCode;
		private string licenseCode;
		private string serialNumber;
	
		public CHLicense(string pLicenseCode, string pSerialNumber)
		{
			licenseCode=pLicenseCode.ToUpper();
			serialNumber=pSerialNumber.ToUpper();
			string baseString=string.Format("{0}:{1}:{2}",Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER"), Environment.MachineName,"Credit-Healer™");
			installationCode=generateCode(baseString);
		}

		public bool check()
		{
			string baseString=string.Format("{0}:{1}",installationCode,serialNumber);
			// The comparison is case-sensitive, so it depends on the constructor having
			// upper-cased the license; the generated hex is upper case.
			if(licenseCode==generateCode(baseString))
				return true;
			else
				return false;
		}
		
		private string encrypt(string baseString)
		{
			MD5 algorithm = new MD5CryptoServiceProvider();
			byte[] valueArray;
			UTF8Encoding codificator = new UTF8Encoding();

			valueArray = algorithm.ComputeHash(codificator.GetBytes(baseString));
			StringBuilder sb = new StringBuilder(valueArray.Length * 2);
			foreach (byte b  in valueArray)
			{
			    // X2 writes two upper-case hex digits per byte, so the 16 hash bytes become 32
			    // characters.
			    sb.Append(String.Format("{0:X2}",b));
			}
			return sb.ToString();
		}

		#region Properties
			public string InstallationCode
			{
				get { return installationCode; }
			}

			public string SerialNumber
			{
				get { return serialNumber; }
			}

			public string LicenseCode
			{
				get { return licenseCode; }
			}
		#endregion

		/// <summary>
		/// Calculates a single-digit validation code.
		/// </summary>
		public string calculateVerificationDigit(string pBaseString)
		{
			StringBuilder base13digits = new StringBuilder(pBaseString.Length*2);
			int digit=0;

			foreach(char C in pBaseString)
			{
				// Letters become their character code minus 64 ('A' gives 1, 'F' gives 6). Any
				// other character becomes its full code ('1' gives 49). So "A1" becomes "149".
				if(char.IsLetter(C))
					base13digits.Append(string.Format("{0:D}",C-64));
				else
					base13digits.Append(string.Format("{0:D}",C));
			}

			// Sums the decimal digits again and again until one digit remains, so "149" gives 14
			// and then 5. Empty input skips the loop and returns an empty string.
			while(base13digits.Length>1)
			{
				digit=0;
				
				foreach(char C in base13digits.ToString())
				{
					digit+=int.Parse(string.Format("{0}",C));
				}
				
				base13digits.Remove(0,base13digits.Length);
				base13digits.Append(string.Format("{0:D}",digit));
           }
			
			return base13digits.ToString();
		}

		private string generateCode(string pBaseString)
		{
			string baseMD5=encrypt(pBaseString).Substring(0,CODE_LENGTH);
			StringBuilder codeSegment=new StringBuilder(baseMD5.Length+SUBCODE_COUNT+1);
	
			for(int i=0;i<SUBCODE_COUNT;i++)
			{
				int index = i*SUBCODE_LENGTH;
				
				codeSegment.Append(baseMD5.Substring(index,SUBCODE_LENGTH));
				codeSegment.Append("-");
			}

			codeSegment.Append(calculateVerificationDigit(baseMD5));

			return codeSegment.ToString();
		}

		public bool verifyConsistency(string pBaseCode)
		{
			string baseCode=pBaseCode.ToUpper();
			// The last character is taken as the check digit. The loop stops two characters early,
			// which skips that digit and the dash before it. It also drops every other dash before
			// the digit is computed again.
			string digitVerifier=baseCode.Substring(baseCode.Length-1,1);

			StringBuilder codeSegment=new StringBuilder(baseCode.Length);
			
			for(int i=0;i<baseCode.Length-2;i++)
			{
				string chain = baseCode.Substring(i,1);
				
				if(chain != "-")
					codeSegment.Append(chain);
			}
			
			if(calculateVerificationDigit(codeSegment.ToString())==digitVerifier)
				return true;
			else
				return false;
		}
	}
}
