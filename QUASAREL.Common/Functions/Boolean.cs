using System;

namespace QUASAREL.Common.Functions
{
    public static class Boolean
    {
        /// <summary>
        /// Convert the passed string value to bool
        /// </summary>
        public static bool? From(string value)
        {
            bool variable = false;
            // Accepts "true" or "false" in any case. "1" or "yes" give null.
            if (bool.TryParse(value, out variable))
            {
                return variable;
            }
            return null;
        }

        /// <summary>
        /// Return notNullableValue if not null, or the passed defaultValue
        /// </summary>
        public static bool Value(bool? value, bool defaultValue = false)
        {
            // Null gives defaultValue, which is false unless given.
            if (value.HasValue)
                return value.Value;
            return defaultValue;
        }
    }
}
