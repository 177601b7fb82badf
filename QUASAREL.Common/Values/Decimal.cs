/*
 * Decimal value parsed with decimal.Parse under the current culture, matching the base ToString
 * output; malformed or out-of-range text throws.
 */
using System;
using QUASAREL.Common.Values.Generic;


namespace QUASAREL.Common.Values
{
    public class Decimal : Value<decimal>
    {
        #region CONSTRUCTION

        public Decimal()
        {
        }

        public Decimal(decimal value)
            : base(value)
        {
        }

        #endregion


        public override void SetString(string valueAsString)
        {
            if (Verify.String(valueAsString))
            {
                InnerValue = decimal.Parse( valueAsString);
            }
        }
    }
}
