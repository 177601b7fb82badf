/*
 * Holds shared regular expressions built once in the static constructor, all case-insensitive and
 * with explicit capture, so unnamed groups capture nothing.
 */
using QUASAREL.Common.Values;
using System.Text.RegularExpressions;

namespace QUASAREL.Common
{
    public static class Validators
    {
        #region PROPERTIES

        public static Regex RegExEmail
        {
            get;
            private set;
        }
        public static Regex RegExTelephone
        {
            get;
            private set;
        }
        public static Regex RegExMobile
        {
            get;
            private set;
        }
        public static Regex RegExDDAccountNumber
        {
            get;
            private set;
        }
        public static Regex RegExPassword
        {
            get;
            private set;
        }

        #endregion



        #region CONSTRUCTION

        static Validators()
        {
            RegexOptions options = RegexOptions.None;
            options |= RegexOptions.IgnoreCase;
            options |= RegexOptions.ExplicitCapture;


            RegExEmail = new Regex("^[A-Z0-9._%-]+@[A-Z0-9.-]+\\.[A-Z]{2,4}$", options);
            // Inside the character class the escaped space is a literal space, so this accepts
            // only digits, commas and spaces; the mobile pattern below uses the same class inside
            // a group.
            RegExTelephone = new Regex("^[0-9, \\ ]+$", options);
            RegExMobile = new Regex(@"^(^[0-9, \ ]+$)", options);
            // Accepts exactly eight digits, each adjacent pair separable by optional whitespace
            // and at most one hyphen.
            RegExDDAccountNumber = new Regex(@"^[0-9]{1}[\s]{0,}[\-]{0,1}[\s]{0,}[0-9]{1}[\s]{0,}[\-]{0,1}[\s]{0,}[0-9]{1}[\s]{0,}[\-]{0,1}[\s]{0,}[0-9]{1}[\s]{0,}[\-]{0,1}[\s]{0,}[0-9]{1}[\s]{0,}[\-]{0,1}[\s]{0,}[0-9]{1}[\s]{0,}[\-]{0,1}[\s]{0,}[0-9]{1}[\s]{0,}[\-]{0,1}[\s]{0,}[0-9]{1}$", options);
            
            // Unlike the anchored patterns, word boundaries let IsMatch succeed when this text
            // appears anywhere in the input.
            RegExPassword = new Regex("\\b[A-Z0-9._%-]+@[A-Z0-9.-]+\\.[A-Z]{2,4}\\b", options);
        }

        #endregion
    }
}
