using System;

namespace QUASAREL.Common
{
    /// <summary>
    /// provides well defined diagnostic output for an object.
    /// </summary>
    public interface ISelfDescriptor
    {
        /// <summary>
        /// self describe the current object.
        /// </summary>
        /// <returns>the description of the object as a string.</returns>
        String Describe();
    }
}
