using System;

namespace QUASAREL.Common
{
    /// <summary>
    /// This class has been inspired by a similar class in NUnit - an open source unit
    /// testing framework for .Net.  Use this class in code whenever you want to insert
    /// a quick test to verify a value is as expected. For example:
    /// <code>
    /// Verify.Reference( myObject, "myObject" );
    /// </code>
    /// </summary>
    public class Verify
    {

        #region general reference
        /// <summary>
        /// verify that a variable is not null.
        /// </summary>
        /// <param name="variable">the referenced object to check.</param>
        /// <param name="variableName">the name of the variable in its original context.</param>
        public static void Reference(object variable, string variableName)
        {
            if (null == variable)
            {
                // The exception message carries only the variable name, so callers should pass a
                // meaningful name.
                throw new Exception(variableName);
            }
        }
        #endregion

        #region guids
        /// <summary>
        /// verify that a guid is not null.
        /// </summary>
        /// <param name="variable">the guid to check.</param>
        public static bool Guid(Guid? variable)
        {
            // A null Nullable and Guid.Empty are both reported as not set, so the result is false
            // for either.
            return (variable.HasValue && variable.Value != System.Guid.Empty);
        }
        /// <summary>
        /// verify that a guid is not empty.
        /// </summary>
        /// <param name="variable">the guid to check.</param>
        public static bool Guid(Guid variable)
        {
            return (variable != System.Guid.Empty);
        }
        /// <summary>
        /// verify the a guid is not empty.
        /// </summary>
        /// <param name="variable">the guid to check.</param>
        /// <param name="variableName">the name of the variable in its original context.</param>
        /// <exception cref="Exception">thrown if the guid is empty.</exception>
        public static void Guid(Guid variable, string variableName)
        {
            // Only Guid.Empty fails; any other guid passes without further checks.
            if (System.Guid.Empty == variable)
            {
                throw new Exception(variableName);
            }
        }
        /// <summary>
        /// verify that a string represents a valid guid.
        /// </summary>
        /// <param name="quoteGuidStr">the string to check.</param>
        /// <returns>true if the string represents a valid Guid.</returns>
        public static bool Guid(string quoteGuidStr)
        {
            // Parsing is attempted and any exception, including one for null input, is turned into
            // false.
            try
            {
                // The parsed value is discarded; only whether construction succeeds matters.
                new System.Guid(quoteGuidStr);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region quotes
        /// <summary>
        /// verify that a string is not null, and contains non-zero characters.
        /// </summary>
        /// <param name="variable"></param>
        public static bool String(string variable)
        {
            // Whitespace-only strings count as valid here, since only the length is tested.
            return (variable != null && variable.Length > 0);
        }
        /// <summary>
        /// verify that a string is not null, and contains non-zero characters.
        /// </summary>
        /// <param name="variable">the string to check.</param>
        /// <param name="variableName">the name of the variable in its original context.</param>
        /// <exception cref="Exception">thrown if the string is not allocated, or 
        /// contains zero characters.</exception>
        public static void String(string variable, string variableName)
        {
            // The null test must come first so that Length is never read on a null string.
            if (null == variable ||
                0 == variable.Length)
            {
                throw new Exception(variableName);
            }
        }
        #endregion

        #region Value
        /// <summary>
        /// verify that a value is a valid number.
        /// </summary>
        /// <param name="variable">the value to check.</param>
        public static void Number(int variable, string variableName)
        {
            // Zero is accepted here; only negative values fail.
            if (variable < 0)
            {
                throw new Exception(variableName);
            }
        }

        /// <summary>
        /// verfy that a value is a valid positive number.
        /// </summary>
        /// <param name="variable">the value to check.</param>
        public static void PositiveNumber(int variable, string variableName)
        {
            // Unlike Number, zero fails here: the smallest accepted value is 1.
            if (variable < 1 )
            {
                throw new Exception(variableName);
            }
        }
        /// <summary>
        /// verify that the value is in a given range [min, max].
        /// </summary>
        /// <param name="variable">the value to check.</param>
        /// <param name="min">the minimum value of the range - inclusive.</param>
        /// <param name="max">the maximum value of the range - inclusive.</param>
        public static void Range(int variable, int min, int max, string variableName)
        {
            // Both bounds are inclusive, so Range(5, 5, 5, name) passes; if min exceeds max, every
            // value fails.
            if (variable < min ||
                variable > max)
            {
                throw new Exception(variableName);
            }
        }

        /// <summary>
        /// verify that the value is in an absolute range [min, max].
        /// </summary>
        /// <param name="variable">the value to check.</param>
        /// <param name="min">the minimum value of the range - exclusive.</param>
        /// <param name="max">the maximum value of the range - exclusive.</param>
        /// <param name="variableName">the name of the variable in its original context.</param>
        public static void AbsoluteRange(int variable, int min, int max, string variableName)
        {
            // Both bounds are exclusive, so AbsoluteRange(5, 5, 10, name) throws and only 6
            // through 9 pass.
            if (variable <= min ||
                variable >= max)
            {
                throw new Exception(variableName);
            }
        }
        #endregion

        #region array
        /// <summary>
        /// verify that an array is not null & has atleast 1 element.
        /// </summary>
        public static bool Array(object[] variable)
        {
            // Null elements are not inspected; an array holding only nulls still passes.
            return (variable != null && variable.Length > 0);
        }
        /// <summary>
        /// verify that an array is not null & has atleast 1 element.
        /// </summary>
        /// <param name="variable">the array to check.</param>
        /// <param name="variableName">the name of the variable in its original context.</param>
        public static void Array(object[] variable, string variableName)
        {
            if (null == variable || 0 == variable.Length)
            {
                throw new Exception(variableName);
            }
        }
        #endregion
        #region type
        /// <summary>
        /// verify a variable is of the expected type.
        /// </summary>
        /// <param name="variable">the variable to test.</param>
        /// <param name="type">the type to test.</param>
        /// <exception cref="Exception">thrown if the type does not match.</exception>
        public static void ExpectedType(object variable, Type type)
        {
            // Both arguments are checked first so that GetType and IsAssignableFrom never run on
            // null.
            Verify.Reference(variable, "variable");
            Verify.Reference(type, "type");

            // Derived types and implementers of the given interface pass, not only an exact type
            // match.
            if (!type.IsAssignableFrom(variable.GetType()))
            {
                throw new Exception("Type mismatch found while checking expected type");
            }
        }
        /// <summary>
        /// verify a variable is of the expected sub-type.
        /// </summary>
        /// <param name="variable">the variable to test.</param>
        /// <param name="type">the sub-type to test.</param>
        /// <exception cref="Exception">thrown if the type does not match.</exception>
        public static void ExpectedType(Type variable, Type type)
        {
            Verify.Reference(variable, "variable");
            Verify.Reference(type, "type");
            // Here the type itself is tested, so a Type object is compared rather than the type of
            // an instance.
            if (!type.IsAssignableFrom(variable))
            {
                throw new Exception("Type mismatch found while checking expected sub-type");
            }
        }
        #endregion
        #region Condition
        /// <summary>
        /// verify a condition - fail when the condition is false.
        /// </summary>
        /// <param name="condition">the condition to test.</param>
        /// <param name="message">the message to output in the exception.</param>
        /// <exception cref="Exception">thrown if the condition is false.</exception>
        public static void Condition(bool condition, string message)
        {
            // An empty or null message throws with the text "message" even when the condition is
            // true.
            Verify.String(message, "message");
            if (!condition)
            {
                throw new Exception(message);
            }
        }
        #endregion
    }
}
