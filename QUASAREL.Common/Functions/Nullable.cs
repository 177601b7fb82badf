using System;

namespace QUASAREL.Common.Functions
{
    /// <summary>
    /// Helpers over T? for any value type.
    /// </summary>
    public static class Nullable<T> where T : struct
    {
        /// <summary>
        /// Return the value if not NULL, or generate an exception
        /// </summary>
        public static T GetSafe(T? value, string name)
        {
            // When value is empty, Verify.Condition decides the outcome and receives name. Reading
            // value.Value unchecked would throw InvalidOperationException.
            Verify.Condition(value.HasValue, name);
            return value.Value;
        }

        /// <summary>
        /// Return notNullableValue if not null, or the passed defaultValue
        /// </summary>
        public static T GetSafe(T? value, T @default)
        {
            if (value.HasValue)
                return value.Value;
            return @default;
        }

        /// <summary>
        /// Helper method for comparing a nullable value with <presumptively> a non-nullable value
        /// </summary>
        public static bool EqualsSafe(T? value, T compareTo)
        {
            // Null never equals, since compareTo always has a value.
            if (false == value.HasValue)    return false;
            return value.Value.Equals(compareTo);
        }

        public static bool EqualsSafe(T? value, T? compareTo)
        {
            // Two nulls are equal and one null is not. The HasValue tests come first, so both
            // .Value reads happen only when both are set.
            if (false == value.HasValue && false == compareTo.HasValue)
                return true;
            if ((value.HasValue && false == compareTo.HasValue) ||
                ((false == value.HasValue && compareTo.HasValue)) ||
                false == value.Value.Equals(compareTo.Value))
                return false;
            return true;
        }

        /// <summary>
        /// Convert the passed value to a string using the formatting options
        /// </summary>
        public static string ToString(T? value, string formatString = null)
        {
            // Null gives null. A DateTime uses Formats.DateFormat unless formatString is set.
            if (false == value.HasValue)    return null;
            return Formats.ToString(value.Value, formatString);
        }

    }
}
