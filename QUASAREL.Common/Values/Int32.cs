/*
 * 32-bit integer value parsed with int.Parse; text outside the int range, such as 2147483648,
 * throws OverflowException, and non-numeric text throws FormatException.
 */
using System;
using QUASAREL.Common.Values.Generic;


namespace QUASAREL.Common.Values
{
    public class Int32 : Value<System.Int32>
    {
        public Int32()
        {
        }

        public Int32(int value)
            : base(value)
        {
        }

        public override void SetString(string valueAsString)
        {
            if (Verify.String(valueAsString))
            {
                InnerValue = int.Parse(valueAsString);
            }
        }
    }
}
