/*
 * Boolean value wrapper that also accepts byte input, mapping zero to false and any other byte to
 * true, and reads integer text the same way.
 */
using System;
using QUASAREL.Common.Values.Generic;


namespace QUASAREL.Common.Values
{
    public class Boolean : Value<bool>
    {
        public override Object InnerObject
        {
            get
            {
                return base.InnerObject;
            }
            set
            {
                if (null != value)
                {
                    // The switch compares full type names; a non-null object of any other type
                    // throws, while null falls through to the base setter and makes the value
                    // null.
                    switch (value.GetType() + "")
                    {
                        case "System.Byte":
                            InnerValue = (byte)value == 0 ? false : true;
                            return;
                        case "System.Boolean":
                            InnerValue = (bool)value;
                            return;

                    }

                    throw new System.Exception("Type mismatch found while set InnerObject");
                }

                base.InnerObject = value;
            }
        }

        public override bool IsAssignableFrom(Type c)
        {
            switch (c + "")
            {
                case "System.Byte":
                    return true;
            }
            return base.IsAssignableFrom(c);
        }


        #region CONSTRUCTION

        public Boolean()
        {

        }

        public Boolean(bool value)
            : base(value)
        {

        }

        #endregion


        public override void SetString(string valueAsString)
        {
            int value = 0;
            // Integer text is mapped first, so "0" gives false and "5" or "-1" give true; any
            // other text goes to bool.Parse, which accepts True or False in any case and throws
            // FormatException otherwise.
            if(int.TryParse(valueAsString, out value ) )
            {
                valueAsString = "false";
                if(value != 0)
                {
                    valueAsString = "true";
                }
            }

            if (Verify.String(valueAsString))
            {
                this.InnerValue = bool.Parse(valueAsString);
            }
        }
    }
}
