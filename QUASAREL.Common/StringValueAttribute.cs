/*
 * Attribute carrying one text value, fixed when the attribute is constructed.
 */
using System;

namespace QUASAREL.Common
{
    public class StringValueAttribute : Attribute
    {
        public String Value
        {
            get;
            private set;
        }


        public StringValueAttribute(String value)
        {

            Value = value;
        }
    }
}
