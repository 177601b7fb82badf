using System;

namespace QUASAREL.Common.Functions
{
    public static class Int16
    {
        /// <summary>
        /// Convert the passed string value to short
        /// </summary>
        public static short? From(string value)
        {
            short variable = 0;
            // Out-of-range text such as "40000" gives null, as does unparseable input.
            if (short.TryParse(value, out variable))
            {
                return variable;
            }
            return null;
        }
    }
}
