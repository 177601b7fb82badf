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
            string guidStip = guid.ToString();
            guidStip = guidStip.Replace("{", "");
            guidStip = guidStip.Replace("}", "");
            guidStip = guidStip.ToLower();
            return guidStip;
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
