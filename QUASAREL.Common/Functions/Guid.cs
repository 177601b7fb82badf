using System;

namespace QUASAREL.Common.Functions
{
    public static class Guid
    {
        /// <summary>
        /// Strip guid chars { } into guid then ToLower()
        /// </summary>
        public static string Strip(System.Guid guid)
        {
            // Yields 32 hex digits in hyphenated groups, in lower case.
            string stripped = guid.ToString();
            stripped = stripped.Replace("{", "");
            stripped = stripped.Replace("}", "");
            stripped = stripped.ToLower();
            return stripped;
        }

        /// <summary>
        /// Convert the passed string value to System.Guid
        /// </summary>
        public static System.Guid? From(string value)
        {
            // Any failure, including null or malformed input, gives null rather than throwing.
            try
            {
                return new System.Guid(value);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
