/*
 * Classifies how overdue a date is. calculateStatus takes a date value that may be a database
 * null, counts the whole days elapsed since it, and compares them against day thresholds parsed
 * from resource strings when each Alarm is created.
 */
using System;

namespace BusinessRules
{
    public enum AlarmMode
    {
        dateLastSent = 1
    };

    public enum AlarmStatus
    {
        onSchedule = 0,
        orangeAlarm = 1,
        redAlarm = 2,
        noData = 3
    };

    public class Alarm
    {
        AlarmMode mode;
        public int MIN_DAYS_ONSCHEDULE = int.Parse(Properties.Resources.MIN_DAYS_ONSCHEDULE);
        public int MIN_DAYS_ORANGEALARM = int.Parse(Properties.Resources.MIN_DAYS_ORANGEALARM);
        public int MIN_DAYS_REDALARM = int.Parse(Properties.Resources.MIN_DAYS_REDALARM);

        public Alarm(AlarmMode pMode)
        {
            mode = pMode;
        }

        public AlarmStatus calculateStatus(Object pEvaluationDate)
        {
            if (pEvaluationDate == System.DBNull.Value)
                return AlarmStatus.noData;

            DateTime evalDate;
            try
            {
                evalDate = System.DateTime.Parse(pEvaluationDate.ToString());
            }
            catch (FormatException)
            {
                // Text that does not parse as a date is treated as on schedule, not as missing
                // data.
                return AlarmStatus.onSchedule;
            }

            TimeSpan interval;
            if (mode == AlarmMode.dateLastSent)
            {
                interval = System.DateTime.Now.Subtract(evalDate);
                // Red is tested first and both tests are strict, so if the red threshold were 30,
                // exactly 30 elapsed days falls through to the orange test.
                if (interval.Days > MIN_DAYS_REDALARM)
                    return AlarmStatus.redAlarm;
                else if (interval.Days > MIN_DAYS_ORANGEALARM)
                    return AlarmStatus.orangeAlarm;
            }
            
            return AlarmStatus.onSchedule;
        }
    }
}
