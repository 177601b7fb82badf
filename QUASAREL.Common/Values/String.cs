/*
 * Wraps a string as a generic value, set from text unchanged.
 */
using System;

using QUASAREL.Common.Values.Generic;

namespace QUASAREL.Common.Values
{
    public class String : Value<string>
    {
        public String() : base()
        { }
        public String(string value)
            : base(value)
        { }
        public override object Default
        {
            get { return ""; }
        }
        public override void SetString(string valueAsString)
        {
            // Empty text is skipped, so SetString never assigns "" even though that is the
            // Default, and the previous value stays.
            if (Verify.String(valueAsString))
            {
                InnerValue = valueAsString;
            }
        }
    }
}
