/*
 * Checks the business rules directly. It covers the verification digit of licence codes, the alarm
 * that follows the days since a date, and the typed address slots of owners and bureaus. It also
 * checks a letter's display text and a credit item's priority.
 */
using System;
using BusinessRules;
using Xunit;

namespace Tests
{
	public class BusinessRulesTests
	{
		[Fact]
		public void LicenceCodesCarryTheirVerificationDigitAndAMadeUpCodeIsRefused()
		{
			CHLicense license = new CHLicense("ABCDE-12345-FGHIJ-67890-1", "SN-0001");
			string code = license.InstallationCode;
			// The last character of an installation code is its verification digit.
			int digit = int.Parse(code.Substring(code.Length - 1));

			Assert.True(license.verifyConsistency(code));
			// Adding one modulo 10, so that 9 becomes 0, gives a digit that must fail.
			Assert.False(license.verifyConsistency(code.Substring(0, code.Length - 1) + (digit + 1) % 10));
			Assert.False(license.check());
		}

		[Fact]
		public void AlarmStatusFollowsTheDaysSinceTheDate()
		{
			Alarm alarm = new Alarm(AlarmMode.dateLastSent);

			// DBNull gives noData, while a string that is not a date counts as onSchedule.
			Assert.Equal(AlarmStatus.noData, alarm.calculateStatus(DBNull.Value));
			Assert.Equal(AlarmStatus.onSchedule, alarm.calculateStatus("not a date"));
			Assert.Equal(AlarmStatus.onSchedule, alarm.calculateStatus(DateTime.Today.AddDays(-2)));
			Assert.Equal(AlarmStatus.orangeAlarm, alarm.calculateStatus(DateTime.Today.AddDays(-31)));
			Assert.Equal(AlarmStatus.redAlarm, alarm.calculateStatus(DateTime.Today.AddDays(-46)));
		}

		[Fact]
		public void OwnerAndBureauKeepTheLastAddressOfEachTypeAndRefuseAnother()
		{
			Owner owner = new Owner(1, "Ann", "M", "Lee", new DateTime(1970, 1, 2), "123-45-6789");
			Address current = new Address("1 Main St", "Austin", "TX", "78701", AddressType.Current);
			Address previous = new Address("2 Oak Ave", "Dallas", "TX", "75201", AddressType.Previous);
			owner.CurrentAddress = current;
			owner.PreviousAddress = previous;

			Assert.Same(current, owner.CurrentAddress);
			Assert.Same(previous, owner.PreviousAddress);
			// An address of another type is refused with TypeLoadException, and the slot keeps its
			// address.
			Assert.Throws<TypeLoadException>(() => owner.CurrentAddress = previous);

			Address moved = new Address("3 Pine Rd", "Waco", "TX", "76701", AddressType.Current);
			Address formerlyCurrent = new Address("1 Main St", "Austin", "TX", "78701", AddressType.Previous);
			Address mail = new Address("P.O. Box 1", "Atlanta", "GA", "30374", AddressType.Mail);
			Address newMail = new Address("P.O. Box 2", "Atlanta", "GA", "30374", AddressType.Mail);
			Bureau bureau = new Bureau(1, "Equifax");
			owner.CurrentAddress = moved;
			owner.PreviousAddress = formerlyCurrent;
			bureau.MailAddress = mail;
			// A second assignment of the same type replaces the first.
			bureau.MailAddress = newMail;
			Assert.Same(moved, owner.CurrentAddress);
			Assert.Same(formerlyCurrent, owner.PreviousAddress);
			Assert.Same(newMail, bureau.MailAddress);
		}

		[Fact]
		public void LetterTextNamesItsTypeAndCreditItemPriorityCountsItsBureaus()
		{
			DateTime date = new DateTime(2026, 3, 4);
			Letter letter = new Letter(1, date, "report.doc", LetterType.OrderReport, new Bureau(1, "Equifax"));

			Assert.Equal(string.Format("Order credit report - Equifax ({0:d})", date), letter.Text);
			// Priority 2 counts the two bureau flags set to true.
			Assert.Equal(2, new CreditItem("111", true, false, true, "Bank One", "Collection").Priority);
		}
	}
}
