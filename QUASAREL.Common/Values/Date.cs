/*
 * Date-only value whose text form is yyyy-MM-dd in both directions, so serialized values parse
 * back exactly; a null value prints as empty text.
 */
using System;
using QUASAREL.Common.Values.Generic;
using System.Globalization;


namespace QUASAREL.Common.Values
{
    public class Date : Value<System.DateTime>
    {
        #region CONSTRUCTION

        public Date()
        {

        }

        public Date(System.DateTime dateTime)
            : base(dateTime)
        {

        }

        #endregion


        #region PUBLIC METHODS

        public override void SetString(string valueAsString)
        {
            if (Verify.String(valueAsString))
            {
                // ParseExact throws FormatException for any other layout, including text with a
                // time part.
                InnerValue = System.DateTime.ParseExact(valueAsString, new string[] { "yyyy-MM-dd" }, new CultureInfo("en-GB"), DateTimeStyles.None);
            }
        }

        public override string ToString()
        {
            if (!IsNull)
            {
                return InnerValue.ToString("yyyy-MM-dd");
            }
            return "";
        }
        #endregion
        
    }
}
