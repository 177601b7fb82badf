using System;
using QUASAREL.Common.Serialization;

namespace QUASAREL.Common.Values.Interfaces
{
    /// <summary>
    /// provides the common interface for an encapsulated Enum value.
    /// </summary>
    public interface Enum : Value
    {
        /// <summary>
        /// gets/sets the Enum Element
        /// </summary>
        object InnerObjectEnum { get; set; }

        /// <summary>
        /// get the Enum Type
        /// </summary>
        Type InnerTypeEnum { get;}
    }
}
