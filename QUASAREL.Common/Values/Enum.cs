/*
 * Stores an enum as its int value on top of the Int32 wrapper, so serialization and null handling
 * come from the int base while these members convert to and from TEnum. The casts unbox between
 * TEnum and int, which requires TEnum's underlying type to be int.
 */
using System;
using System.Linq;
using System.Reflection;
using QUASAREL.Common.Values.Interfaces;


namespace QUASAREL.Common.Values
{
    public class Enum<TEnum> : Int32, QUASAREL.Common.Values.Interfaces.Enum
        where TEnum : struct, IComparable, IFormattable, IConvertible
    {
        public static TEnum[] EnumValues
        {
            get;
            private set;
        }


        static Enum()
        {
            // Runs once per closed TEnum; a non-enum type makes first use fail with a
            // TypeInitializationException wrapping this exception.
            if (!typeof(TEnum).IsEnum) throw new NotSupportedException("TEnum must be an enumerated type");
            // Enum members are exactly the public static literal fields of the enum type, so
            // EnumValues lists each declared member.
            EnumValues = typeof(TEnum).GetFields(BindingFlags.Static | BindingFlags.Public)
                                       .Where(field => field.IsLiteral)
                                       .Select(field => (TEnum)field.GetValue(null)).ToArray();
        }


        public Enum()
        {
        }

        public Enum(int value)
            : base(value)
        {
        }

        public Enum(TEnum value)
            : this((int)(object)value)
        {
        }

        public string InnerValueEnumReadable
        {
            get
            {
                StringEnum stringEnum = new StringEnum(typeof(TEnum));

                // When StringEnum yields no text, falls back to the enum's ToString text: its
                // member name, or the number for an undefined value.
                string readable = stringEnum.GetStringValue(InnerValueEnum + "");
                if (!Verify.String(readable))
                {
                    readable = InnerValueEnum + "";
                }

                return readable;
            }
        }


        public TEnum InnerValueEnum
        {
            get
            {
                // A null value reads through InnerValue as 0, so this returns TEnum's zero value;
                // GetSafeEnum tells null apart.
                return (TEnum)((Object)InnerValue);
            }
            set
            {
                InnerValue = (int)((Object)value);
            }
        }

        public Object InnerObjectEnum
        {
            get
            {
                if (IsNull)
                {
                    return null;
                }
                return (TEnum)(Object)((int)base.InnerObject);
            }
            set
            {
                if (null == value)
                {
                    SetNull();
                }
                else
                {
                    // Accepts a boxed TEnum or a boxed int, unboxed to int before the Int32 base
                    // checks its type.
                    base.InnerObject = (int)value;
                }
            }
        }

        public Type InnerTypeEnum
        {
            get
            {
                return typeof(TEnum);
            }
        }



        public TEnum GetSafeEnum(TEnum @default)
        {
            if (IsNull)
            {
                return @default;
            }
            else
            {
                return InnerValueEnum;
            }
        }
        public bool EqualsSafeEnum(TEnum value)
        {
            if (IsNull)
            {
                return false;
            }
            else
            {
                return InnerValueEnum.Equals(value);
            }
        }
    }
}
