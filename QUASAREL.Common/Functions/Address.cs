using System;

namespace QUASAREL.Common.Functions
{
    /// <summary>
    /// Tools for Address
    /// </summary>
    public static class Address
    {
        /// <summary>
        /// Convert the valid postalCode for style
        /// </summary>
        public static string PostalCodeFormat(string postalCode, bool withSpaceReturn)
        {
            // The space goes after the third character, whatever the code's length.
            int spaceIndex = 3; // insert a space 
            string formatedPostalCode;
            // Null gives "" rather than null.
            if (null == postalCode) return "";
            formatedPostalCode = postalCode.Replace(" ", "");
            // Spaces are removed first, so "SW1A 1AA" with the flag gives "SW1 A1AA". Codes of
            // three characters or fewer stay without a space.
            if (withSpaceReturn && formatedPostalCode.Length > spaceIndex)
                formatedPostalCode = formatedPostalCode.Substring(0, spaceIndex) + " " + formatedPostalCode.Substring(spaceIndex, formatedPostalCode.Length - spaceIndex);
            return formatedPostalCode;
        }

        /// <summary>
        /// Check the passed postal code. Returns whether it is valid or not. If invalid, outputs errorMsg.
        /// Checks the UK postal code length
        /// </summary>
        public static bool PostalCodeCheck(string postalCode, string checkType, out string errorMsg)
        {
            bool ret = true;
            string err  = null;
            if (null == postalCode)
            {
                errorMsg = "Postcode not supplied";
                return false;
            }
            // Only "length_uk" is known. Any other checkType fails with a message naming it.
            switch (checkType)
            {
                case "length_uk":
                    // Length counts spaces, so "SW1A 1AA" (8) fails and "SW1A1AA" (7) passes.
                    if (!(postalCode.Length >= 5 && postalCode.Length <= 7))
                    {
                        err = "Postcode length must be between 5 and 7 characters";
                        ret = false;
                    }
                    break;
                default:
                    err = "Validation '" + checkType + "' not defined";
                    ret = false;
                    break;
            }
            // errorMsg is null when the check passes.
            errorMsg = err;
            return ret;
        }
    }
}
