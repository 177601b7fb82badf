/*
 * Static date helpers: an English ordinal suffix for a day number, short-date text in a given
 * culture, whole-year age from a birth date against the local clock, and string parsing that
 * defers to Formats.FromString.
 */
using System;

namespace QUASAREL.Common.Functions
{
    /// <summary>
    /// This class contains methods for manipulating dates
    /// </summary>
    public static class Date
    {
        public static string GetDayOfMonthWithSuffix(int dayOfMonth)
        {
            string suffix = "th";
            // Any day not listed keeps "th", including 11, 12 and 13 and out-of-range values, so
            // 12 gives "12th" and 0 gives "0th".
            switch (dayOfMonth)
            {
                case 1:
                case 21:
                case 31:
                    suffix = "st";
                    break;
                case 2:
                case 22:
                    suffix = "nd";
                    break;
                case 3:
                case 23:
                    suffix = "rd";
                    break;
            }
            var sb = new System.Text.StringBuilder();
            sb.AppendFormat("{0}{1}", dayOfMonth, suffix);
            return sb.ToString();
        }

        public static string GetFormated(IFormatProvider cultureInfo, DateTime date)
        {
            return date.ToString("d", cultureInfo);
        }

        public static int AgeFromDob(DateTime dob)
        {
            // The raw year difference loses one when today's month and day come before the birth
            // month and day; for example, with a birth date of 15 June and today being 10 June,
            // the months match and 10 < 15, so one year is taken off.
            int age = (DateTime.Now.Year - dob.Year);

            if (DateTime.Now.Month < dob.Month)
            {
                age--;
            }
            else if (DateTime.Now.Month == dob.Month)
            {
                if (DateTime.Now.Day < dob.Day)
                {
                    age--;
                }
            }

            return age;
        }

        /// <summary>
        /// Convert the passed string value to DateTime
        /// </summary>
        public static DateTime? From(string value)
        {
            // When Verify.String rejects the value, FromString returns null and so does this
            // method; a non-empty string in an unlisted layout throws FormatException instead.
            return (DateTime?) Formats.FromString(value, typeof (DateTime));
        }
    }
}
