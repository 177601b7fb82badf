using System;
using System.Reflection;

namespace QUASAREL.Common
{
    /// <summary>
    /// Reads the StringValue attribute text of the members of an enum type.
    /// </summary>
    public class StringEnum
    {
        private Type enumType;

        public StringEnum(Type enumType)
        {
            this.enumType = enumType;
        }

        /// <summary>
        /// The StringValue text of the named member, or null when the member has none.
        /// </summary>
        public string GetStringValue(string memberName)
        {
            FieldInfo field = enumType.GetField(memberName, BindingFlags.Static | BindingFlags.Public);
            if (null == field)
                return null;

            StringValueAttribute[] attributes = (StringValueAttribute[])field.GetCustomAttributes(typeof(StringValueAttribute), false);
            return attributes.Length > 0 ? attributes[0].Value : null;
        }
    }
}
