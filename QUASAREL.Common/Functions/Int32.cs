using System;

namespace QUASAREL.Common.Functions
{
    public static class Int32
    {
        /// <summary>
        /// Convert the passed string value to int
        /// </summary>
        public static int? From(string value)
        {
            int variable = 0;
            // Current culture. A decimal point makes parsing fail, unlike Formats.FromString,
            // which truncates.
            if (int.TryParse(value, out variable))
            {
                return variable;
            }
            return null;
        }

        /// <summary>
        /// Null maps to 0, the same result as Value with its default.
        /// </summary>
        public static int From(int? value)
        {
            if (value == null)
            {
                return 0;
            }
            return value.Value;
        }

        /// <summary>
        /// Return notNullableValue if not null, or the passed defaultValue
        /// </summary>
        public static int Value(int? value, int defaultValue = 0)
        {
            // Null gives defaultValue.
            if (value.HasValue)
                return value.Value;
            return defaultValue;
        }
    }
}
