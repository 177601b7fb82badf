/*
 * Double value parsed with double.Parse under the current culture, matching the base ToString
 * output written under that culture; malformed text throws FormatException.
 */
using System;
using QUASAREL.Common.Values.Generic;


namespace QUASAREL.Common.Values
{
    public class Double : Value<System.Double>
    {
        #region CONSTRUCTION

        public Double()
        {
        }

        public Double(double value)
            : base(value)
        {
        }

        #endregion


        public override void SetString(string valueAsString)
        {

            if (Verify.String(valueAsString))
            {
                InnerValue = double.Parse(valueAsString);
            }
        }
    }
}
