using System;
using System.IO;
using System.Text;
using System.Linq;

namespace QUASAREL.Common.Functions
{
    /// <summary>
    /// This class groups together functions to treat nullstring, empty string, and make transformations
    /// </summary>
    public static class String
    {
        /// <summary>
        /// Return null if null or Trim() if != null
        /// </summary>
        public static string GetTrimmedString(string variable)
        {
            // Null stays null, "" stays "", and whitespace-only text becomes "".
            if (null != variable)
            {
                if (variable.Length > 0)
                {
                    return variable.Trim();
                }
                else
                {
                    return "";
                }
            }
            return null;
        }

        /// <summary>
        /// Return null if null or Trim() and ToLower if != null
        /// </summary>
        public static string GetLowerTrimmedString(this string variable)
        {
            string trimmedString = GetTrimmedString(variable);
            if(null != trimmedString)
            {
                // Lower-casing follows the current culture.
                return trimmedString.ToLower();
            }
            return null;
        }

        /// <summary>
        /// Return null if null or trim and put in upper case
        /// </summary>
        public static string GetUpperTrimmedString(string variable)
        {
            string trimmedString = GetTrimmedString(variable);
            if (null != trimmedString)
            {
                return trimmedString.ToUpper();
            }
            return null;
        }

        /// <summary>
        /// Return string with the fist char to upper
        /// </summary>
        public static string GetFirstToUpper(string variable)
        {
            if (Verify.String(variable))
            {
                // Only the first character changes: "hELLO" becomes "HELLO".
                variable = variable[0].ToString().ToUpper() + variable.Substring(1, variable.Length -1);
            }

            return variable;
        }

        /// <summary>
        /// Return string resizedWithoutSplittingWords
        /// </summary>
        public static string GetTrimmedStringEntireWord(string value, int maxCharsNumber)
        {
            if (false == Verify.String(value)) return value;
            if (value.Length <= maxCharsNumber) return value;
            // Cuts at the first space at or after maxCharsNumber, so the result can be longer than
            // that. For example, ("hello world foo", 7) gives "hello world". With no space after
            // that point, the whole value is returned.
            int index = value.IndexOf(' ', maxCharsNumber);
            if (-1 == index) return value;
            return value.Substring(0, index);
        } 

        /// <summary>
        /// Return the StringHTMLFormated
        /// </summary>
        public static string GetHTMLFormated(string text)
        {
            if (null == text) return null;
            if (text.Length == 0) return text;

            StringBuilder tb = new StringBuilder(text);
            // Ampersands are escaped first, so the entities added below keep theirs.
            tb.Replace("&", "&amp;");
            // Three spaces are replaced before two, so a three-space run becomes a single "&nbsp;
            // &nbsp;" instead of a pair plus a space.
            tb.Replace("\t", "&nbsp; &nbsp;");
            tb.Replace("   ", "&nbsp; &nbsp;");
            tb.Replace("  ", " &nbsp;");
            // Escaping runs before the line loop, so the "<br />" tags added below keep their
            // brackets.
            tb.Replace("<", "&lt;");
            tb.Replace(">", "&gt;");
            tb.Replace("\"", "&quot;");
            tb.Replace("'", "&apos;");
            StringReader sr = new StringReader(tb.ToString());
            StringWriter sw = new StringWriter();
            // ReadLine splits on \r\n, \n or \r. Lines, empty ones too, are joined with "<br />"
            // and the line-break characters are dropped.
            bool firstLine = true;
            while (sr.Peek() > -1)
            {
                if (!firstLine) sw.Write("<br />");
                firstLine = false;
                sw.Write(sr.ReadLine());
            }
            return sw.GetStringBuilder().ToString();
        }

        /// <summary>
        /// Return the AreaCodeFromPostalCode
        /// </summary>
        public static string GetAreaCodeFromPostalCode(string postalCode)
        {
            Verify.String(postalCode, "postalCode");
            
            StringBuilder sb = new StringBuilder();
            // Keeps the leading letters up to the first non-letter: "SW1A 1AA" gives "SW" and
            // "1AB" gives "".
            foreach (char c in postalCode)
            {
                if (char.IsLetter(c))
                {
                    sb.AppendFormat("{0}", c);
                }
                else
                {
                    break;
                }
            }
            return sb.ToString(); 
        }

        /// <summary>
        /// Append the string in the string builder
        /// </summary>
        public static void AppendToStringBuilder(StringBuilder stb, string valStr, string separator)
        {
            // A null builder is ignored.
            if (null == stb) return;
            if (Verify.String(valStr))
            {
                // The separator goes only between values, never first. Values rejected by
                // Verify.String are skipped, so separators never double up.
                if (stb.Length > 0) stb.Append(separator);
                stb.Append(valStr);
            }
        }

    }
}
