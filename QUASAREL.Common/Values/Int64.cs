/*
 * Wraps a long as a generic value that can be parsed from text.
 */
using System;

using QUASAREL.Common.Values.Generic;

namespace QUASAREL.Common.Values
{
    public class Int64 : Value<long>
    {
        public Int64() : base()
        { }
        public Int64(long value) : base(value)
        { }

        public override void SetString(string valueAsString)
        {
            // Null or empty text is ignored, and long.Parse throws on non-numeric or out-of-range
            // text.
            if (Verify.String(valueAsString))
            {
                InnerValue = long.Parse(valueAsString);
            }
        }
    }
}
