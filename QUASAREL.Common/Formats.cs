using System;
using System.Globalization;
using System.Linq;

namespace QUASAREL.Common
{
    /// <summary>
    /// Parsing and formatting helpers shared by the Functions classes. The numeric parsers use the
    /// current culture, while FromString always uses en-GB.
    /// </summary>
    public static class Formats
    {
        /// <summary>
        /// Day first, with a four-digit year. ToString uses it for a DateTime when no format is
        /// given, and FromString tries it first.
        /// </summary>
        public static string DateFormat
        {
            get
            {
                return "dd/MM/yyyy";
            }
        }

        /// <summary>
        /// Convert the passed string value to double
        /// </summary>
        public static double? ToDouble(string value)
        {
            double variable = 0.0;
            // TryParse with the current culture. Null, empty or unparseable input gives null
            // instead of throwing.
            if (double.TryParse(value, out variable))
            {
                return variable;
            }
            return null;
        }

        /// <summary>
        /// Convert the passed string value to int
        /// </summary>
        public static int? ToInt32(string value)
        {
            int variable = 0;
            // Null, unparseable or out-of-range input gives null.
            if (int.TryParse(value, out variable))
            {
                return variable;
            }
            return null;
        }

        /// <summary>
        /// Convert the passed string value to long
        /// </summary>
        public static long? ToInt64(string value)
        {
            long variable = 0;
            // Null, unparseable or out-of-range input gives null.
            if (long.TryParse(value, out variable))
            {
                return variable;
            }
            return null;
        }

        /// <summary>
        /// Convert the passed string value to float
        /// </summary>
        public static float? ToSingle(string value)
        {
            float variable = 0.0f;
            // Null or unparseable input gives null.
            if (float.TryParse(value, out variable))
            {
                return variable;
            }
            return null;
        }

        /// <summary>
        /// Convert the passed string value to decimal
        /// </summary>
        public static decimal? ToDecimal(string value)
        {
            decimal variable = new decimal(0);
            // Null or unparseable input gives null.
            if (decimal.TryParse(value, out variable))
            {
                return variable;
            }
            return null;
        }

        /// <summary>
        /// Convert the value in two decimal did number with '.'
        /// </summary>
        public static string ExactDoubleTwoDecimal(double value)
        {
            string exactValue = "";
            // Truncates, not rounds: 3.14159 gives "3.14", 2.5 gives "2.5" and 7 gives "7". Only
            // '.' is split on, so a culture that writes ',' gets the whole string back.
            string[] splitChar = value.ToString().Split('.');
            if (splitChar.Length > 0)
            {
                exactValue += splitChar[0];
                if (splitChar.Length > 1)
                {
                    if (splitChar[1].Length > 0)
                    {
                        exactValue += "."+splitChar[1][0];
                        if (splitChar[1].Length > 1) exactValue += splitChar[1][1];                        
                    }                        
                }
            }
            return exactValue;
        }

        /// <summary>
        /// Convert the passed value to a string using the optional formatString
        /// </summary>
        public static string ToString(object value, string formatString = null)
        {
            if (null == value)
                return null;
            if (value is DateTime)
            {
                DateTime asDateTime = (DateTime)value;
                // A null formatString falls back to DateFormat.
                return asDateTime.ToString(((null != formatString) ? formatString : DateFormat));
            }
            // "F" uses the current culture's default number of decimal digits.
            if ((value is double)) return ((double)value).ToString("F");
            if ((value is double?)) return ((double?)value).Value.ToString("F");
            // A boxed float matches here, because a boxed nullable boxes as its underlying type.
            if ((value is float?)) return ((float?)value).Value.ToString("F");
            if ((value is decimal))
            {
                // Keeps the decimal's own scale, e.g. 1.50m gives "1.50".
                return ((decimal)value).ToString();
            }
            if (value is decimal?)
            {
                return ((decimal?)value).Value.ToString("F");
            }
            return value.ToString();
        }


        /// <summary>
        /// Convert the passed data to string using the format
        /// </summary>
        public static string ToStringDate(object value, string format)
        {
            if (null == value)
                return null;
            if (value is DateTime)
            {
                return ((DateTime)value).ToString(format);
            }
            // Any value that is not a DateTime gives null rather than an exception.
            return null;
        }

        /// <summary>
        /// Convert the passed string value to the specified type
        /// </summary>
        public static object FromString(string value, Type type)
        {
            // Input rejected by Verify.String gives null. Past this point, every failing branch
            // throws.
            if (!Verify.String(value)) return null;

            if (typeof(DateTime) == type)
            {
                // en-GB fixes day-first order and '.' as the decimal separator, whatever the
                // device culture.
                IFormatProvider formatProvider = new CultureInfo("en-GB");
                string[] formatStrings = new string[]
                {
                    DateFormat,
                    "d/M/yyyy",
                    
                    "dd-MM-yyyy",
                    "d-M-yyyy",

                    "dd.MM.yyyy",
                    "d.M.yyyy",

                    "yyyy-MM-dd",
                    "yyyy/MM/dd",

                    "yyyy-MM-dd HH:mm:ss.fff",                    
                    "dd/MM/yyyy HH:mm:ss",
                    "dd/MM/yyyy hh:mm:ss.fff tt"
                };
                // Throws FormatException unless one pattern matches exactly. Only the pattern with
                // "tt" reads a 12-hour "hh".
                return DateTime.ParseExact(value, formatStrings, formatProvider, DateTimeStyles.None);
            }
            else if (typeof(Guid) == type)
            {
                // Throws on a malformed string.
                return new Guid(value);
            }
            
            if (typeof(int) == type && value.Contains("."))
            {
                // Truncates rather than rounds: "12.7" becomes "12".
                value = value.Substring(0, value.IndexOf("."));
            }
            return Convert.ChangeType(value, type, new CultureInfo("en-GB"));
        }

        /// <summary>
        /// Convert the float to string formated
        /// </summary>
        public static string GetPercentFormated(float percent)
        {
            // 12.5 gives "12.50", then "12.5". 12 gives "12.00", then "12".
            string percentFormated = percent.ToString("F2").Replace(".00", "");            
            // Trimming only when a '.' remains keeps "100" from becoming "1".
            if (percentFormated.IndexOf('.') >= 0)
            {
                percentFormated = percentFormated.TrimEnd('0');
            }
            return percentFormated;
        }
    }
}
