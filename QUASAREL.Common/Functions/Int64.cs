using System;

namespace QUASAREL.Common.Functions
{
    public static class Int64
    {
        /// <summary>
        /// Convert the passed string value to long
        /// </summary>
        public static long? From(string value)
        {
            long variable = 0;
            // Null, unparseable or out-of-range input gives null.
            if (long.TryParse(value, out variable))
            {
                return variable;
            }
            return null;
        }
    }
}
