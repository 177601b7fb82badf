/*
 * Generic base for nullable value wrappers. The value is kept boxed in one object field, where
 * null means no value, beside a flag marking whether the null was set deliberately. Subclasses
 * supply only SetString, the text parser used on deserialization. The base writes a null flag and
 * the ToString text, and reads them back in the same order.
 */
using System;
using QUASAREL.Common.Serialization;
using QUASAREL.Common.Values.Interfaces;


namespace QUASAREL.Common.Values.Generic
{
    public abstract class Value<ValueType> : QUASAREL.Common.Values.Interfaces.Value
    {
        #region PROPERTIES

        virtual public Object Default
        {
            get
            {
                return default(ValueType);
            }
        }

        public Type InnerObjectType
        {
            get
            {
                return typeof(ValueType);
            }
        }


        /// <summary>
        /// Setting a non-null object checks its type against ValueType and clears the
        /// deliberate-null flag; setting null empties the value but leaves the flag as it was.
        /// </summary>
        virtual public Object InnerObject
        {
            get
            {
                return innerValue;
            }
            set
            {
                if (null != value)
                {
                    Verify.ExpectedType(value, InnerObjectType);
                }

                innerValue = value;

                if (!IsNull)
                {
                    isNullSpecified = false;
                }

            }
        }



        public ValueType InnerValue
        {
            set
            {
                innerValue = value;

                if (!IsNull)
                {
                    isNullSpecified = false;
                }
            }
            get
            {
                // A null value reads as default(ValueType), so 0 for numbers; IsNull or
                // GetSafeDefault tell the cases apart.
                if (IsNull)
                {
                    return default(ValueType);
                }
                else
                {
                    return (ValueType)innerValue;
                }
            }
        }

        public int Indicator
        {
            get
            {
                // A new wrapper gives -1, a value such as 5 gives 0, and SetNullSpecified also
                // gives 0: only an unmarked null is -1.
                return (IsNull && !IsNullSpecified) ? -1 : 0;
            }
        }

        public bool IsNullSpecified
        {
            get
            {
                return isNullSpecified;
            }
        }

        public void SetNullSpecified()
        {
            innerValue = null;

            isNullSpecified = true;
        }



        public bool IsNull
        {
            get
            {
                return null == innerValue;
            }
        }

        /// <summary>
        /// Unlike SetNullSpecified, this clears the deliberate-null mark, so Indicator becomes -1.
        /// </summary>
        public void SetNull()
        {
            innerValue = null;

            isNullSpecified = false;
        }

        #endregion


        #region MEMBERS

        Object innerValue = null;

        bool isNullSpecified = false;

        #endregion





        #region CONSTRUCTION

        public Value()
        {

        }

        public Value(ValueType innerValue)
        {
            this.innerValue = innerValue;
        }



        #endregion


        #region PUBLIC METHODS
        
        public virtual bool IsAssignableFrom(Type c)
        {
            return InnerObjectType.IsAssignableFrom(c);
        }
        
        

        public virtual void Copy(Value value)
        {
            Verify.Reference(value, "value");
            Verify.ExpectedType(value, GetType());

            // Goes through the virtual InnerObject setter, so subclass conversions and its type
            // check apply when copying.
            if (value.IsNull)
            {
                SetNull();
            }
            else
            {
                InnerObject = value.InnerObject;
            }
        }

        public virtual void Serialize(XmlWriter xmlWriter)
        {
            // The flag is always written, as True or False, and the value text only when the flag
            // is false, so a deliberate null has no value element.
            xmlWriter.Write("null", isNullSpecified);
            if (!IsNullSpecified)
            {
                xmlWriter.Write("value", ToString());
            }
        }

        public virtual void Deserialize(XmlReader xmlReader)
        {
            // Starts from an unmarked null. The flag read assigns isNullSpecified only when
            // parsed, and SetString runs only for a false flag, so a true flag ends in the same
            // state as SetNullSpecified.
            SetNull();
            xmlReader.Read("null", ref isNullSpecified);
            if (!IsNullSpecified)
            {
                SetString(xmlReader.Read("value"));
            }
        }

        /// <summary>
        /// Non-null values compare through ValueType's IComparable implementation on the boxed
        /// values.
        /// </summary>
        public int CompareTo(Object obj)
        {
            Verify.ExpectedType(obj, GetType());

            Value<ValueType> value = obj as Value<ValueType>;

            if (IsNull)
            {
                return value.IsNull ? 0 : 1;
            }
            else
            {
                // A null value ranks greater from either side.
                return value.IsNull ? -1 : ((System.IComparable)innerValue).CompareTo(value.innerValue);
            }
        }
        
        public abstract void SetString(string valueAsString);

        public override string ToString()
        {
            if (!IsNull)
            {
                return innerValue.ToString();
            }

            return "";
        }

        #endregion

        public ValueType GetSafeDefault(ValueType @default)
        {
            if (IsNull)
            {
                return @default;
            }
            else
            {
                return InnerValue;
            }
        }
        public bool EqualsSafe(ValueType value)
        {
            if (IsNull)
            {
                return false;
            }
            else
            {
                return InnerValue.Equals(value);
            }
        }
    }
}
