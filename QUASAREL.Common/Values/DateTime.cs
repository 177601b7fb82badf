/*
 * Date and time value written and parsed as yyyy-MM-dd HH:mm:ss.fff, with HH as 24-hour time and
 * three fractional digits; a null value prints as empty text.
 */
using System;
using QUASAREL.Common.Values.Generic;
using System.Globalization;


namespace QUASAREL.Common.Values
{
    public class DateTime : Value<System.DateTime>
    {
        #region CONSTRUCTION

        public DateTime()
        {

        }

        public DateTime(System.DateTime dateTime)
            : base(dateTime)
        {

        }

        #endregion

        public override void SetString(string valueAsString)
        {
            if (Verify.String(valueAsString))
            {
                // Precision below a millisecond is lost in a round trip, since the format carries
                // only three fractional digits.
                InnerValue = System.DateTime.ParseExact(valueAsString, new string[] { "yyyy-MM-dd HH:mm:ss.fff" }, new CultureInfo("en-GB"), DateTimeStyles.None );
            }
        }

        public override string ToString()
        {
            if(!IsNull)
            {
                return InnerValue.ToString( "yyyy-MM-dd HH:mm:ss.fff" );
            }

            return "";
        }
    }
}
