using System;

namespace QUASAREL.Common.Functions
{
    public static class Decimal
    {
        /// <summary>
        /// Convert the passed string value to decimal
        /// </summary>
        public static decimal? From(string value)
        {
            decimal variable = new decimal(0);
            // Current culture. Null or unparseable input gives null.
            if (decimal.TryParse(value, out variable))
            {
                return variable;
            }
            return null;
        }
    }
}
