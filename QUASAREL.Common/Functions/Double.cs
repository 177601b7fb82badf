using System;

namespace QUASAREL.Common.Functions
{
    public static class Double
    {
        /// <summary>
        /// Convert the passed string value to double
        /// </summary>
        public static double? From(string value)
        {
            double variable = 0.0;
            // Current culture. Null, unparseable or out-of-range input gives null.
            if (double.TryParse(value, out variable))
            {
                return variable;
            }
            return null;
        }

        /// <summary>
        /// Return notNullableValue if not null, or the passed defaultValue
        /// </summary>
        public static double Value(double? value, double defaultValue = 0.0)
        {
            // Null gives defaultValue, which is 0.0 unless given.
            if (value.HasValue)
                return value.Value;
            return defaultValue;
        }
    }
}
