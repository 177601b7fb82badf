/*
 * Wraps a System.Guid as a generic value that can be parsed from text.
 */
using System;

using QUASAREL.Common.Values.Generic;

namespace QUASAREL.Common.Values

{
    public class Guid : Value<System.Guid>
    {
        public Guid() : base()
        { }
        public Guid(System.Guid value) : base(value)
        { }
        public override void SetString(string valueAsString)
        {
            // Null or empty text is ignored, and malformed text throws from the System.Guid
            // constructor.
            if (Verify.String(valueAsString))
            {
                InnerValue = new System.Guid(valueAsString);
            }
        }
    }
}
