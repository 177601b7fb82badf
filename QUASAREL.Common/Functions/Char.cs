using System;

namespace QUASAREL.Common.Functions
{
    public static class Char
    {
        /// <summary>
        /// Convert the passed string value to char
        /// </summary>
        public static char? From(string value)
        {
            // Only a one-character string yields a char. Anything else gives null.
            if (Verify.String(value) && 1 == value.Length) return value[0];
            return null;
        }
    }
}
