using System;
using QUASAREL.Common.Serialization;

namespace QUASAREL.Common.Values.Interfaces
{
    /// <summary>
    /// defines the common interface for a value.
    /// </summary>
    public interface Value : ISerializable, IComparable
    {
        /// <summary>
        /// validate that a value is intentionally set to null.
        /// as apposed to being uninitialized.
        /// </summary>
        bool IsNullSpecified
        {
            // True when the value was deliberately marked null by SetNullSpecified, as opposed to
            // never having been set.
            get;
        }
        /// <summary>
        /// get the type of the encapsulated object.
        /// this is Nullalbe&lt;T&gt; if null specifier is used, 
        /// else it is the type of the encapsulated object.
        /// </summary>
        Type InnerObjectType
        {
            // The reported type depends on whether a null specifier is in use, so callers should
            // not assume the raw encapsulated type.
            get;
        }
        /// <summary>
        /// mark the value as intentionally null.
        /// NOTE: as dbnull.
        /// </summary>
        void SetNullSpecified();
        /// <summary>
        /// validate whether the value is dbnull.
        /// </summary>
        bool IsNull
        {
            // Reports the database-null state set by SetNull, separately from IsNullSpecified.
            get;
        }
        /// <summary>
        /// set the value as dbnull.
        /// </summary>
        void SetNull();
        /// <summary>
        /// validate if the encapsulated value is valid.
        /// </summary>
        int Indicator
        {
            // The meaning of this integer is left to implementers; only its role as a validity
            // signal is declared here.
            get;
        }
        /// <summary>
        /// copy a given value.
        /// </summary>
        /// <param name="value">the value to copy from.</param>
        void Copy(Value value);
        /// <summary>
        /// extract value from a string representation.
        /// </summary>
        /// <param name="valueAsString">the instance value as a string.</param>
        void SetString(string valueAsString);
        /// <summary>
        /// check the assignability of a given type to the current object type.
        /// </summary>
        /// <param name="type">the source type to check assignability -FROM.</param>
        /// <returns>true if the source type is assignable</returns>
        bool IsAssignableFrom(Type type);
        /// <summary>
        /// gets/sets the encapsulated object as an object.
        /// </summary>
        object InnerObject
        {
            // Reading and writing go through object, so callers must supply a value of the
            // encapsulated type.
            get;
            set;
        }
        /// <summary>
        /// gets the default value.
        /// </summary>
        object Default
        {
            // Implementers may override this; for example the String wrapper returns an empty
            // string.
            get;
        }
    }
}
