/*
 * Builds an XML document in memory through a single writer whose element layout mirrors what
 * XmlReader consumes. Containers wrap per-item elements, objects write their own children through
 * this instance from Serialize, and scalars become one text element each. Null scalars are written
 * as empty text, and null polymorphic objects as an IsNull attribute. Call Close before reading
 * Text.
 */
using System;
using System.Xml;
using System.Xml.Linq;

using QUASAREL.Common.Values.Interfaces;


namespace QUASAREL.Common.Serialization
{
    public class XmlWriter
    {
        #region PROPERTIES

        /// <summary>
        /// The XDocument tree receives the written content once the writer is closed, so read this
        /// after Close; XDocument's string form omits the XML declaration.
        /// </summary>
        public String Text
        {
            get
            {
                return ""+xmlDoc;
            }
        }

        #endregion


        #region MEMBERS

        XDocument xmlDoc = null;

        System.Xml.XmlWriter xmlWriter = null;

        #endregion


        #region CONSTRUCTION

        public XmlWriter()
        {
            xmlDoc = new XDocument();
            xmlWriter = xmlDoc.CreateWriter();
        }

        #endregion


        #region PUBLIC METHODS

        /// <summary>
        /// Writes &lt;startElement&gt; with one &lt;itemElement&gt; per entry, each filled by the
        /// item's Serialize; an empty array yields a self-closing container, which
        /// XmlReader.Read&lt;T&gt; reads back as an empty array.
        /// </summary>
        public void Write<T>(String startElement, String itemElement, T[] array)
            where T : ISerializable
        {
            Verify.String(startElement, "startElement");
            Verify.String(itemElement, "itemElement");
            Verify.Reference(array, "array");

            xmlWriter.WriteStartElement(startElement);

            foreach (T item in array)
            {
                xmlWriter.WriteStartElement(itemElement);
                item.Serialize(this);
                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement();
        }

        public void Write(String startElement, ISerializable s)
        {
            Verify.String(startElement, "startElement");

            xmlWriter.WriteStartElement(startElement);

            s.Serialize(this);

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Records the runtime type's assembly-qualified name in a Class attribute so
        /// XmlReader.ReadPolymorphic can recreate the same subtype; null becomes IsNull="true" with
        /// no children.
        /// </summary>
        public void WritePolymorphic(String startElement, ISerializable obj)
        {
            Verify.String(startElement, "startElement");

            xmlWriter.WriteStartElement(startElement);

            if (null != obj)
            {
                xmlWriter.WriteAttributeString("Class", obj.GetType().AssemblyQualifiedName);

                obj.Serialize(this);
            }
            else
            {
                xmlWriter.WriteAttributeString("IsNull", "true");
            }

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Wraps the value's own Serialize output, its null flag and text, in &lt;itemElement&gt;;
        /// XmlReader.ReadValue reads it back.
        /// </summary>
        public void WriteValue(String itemElement, Value value)
        {
            Verify.String(itemElement, "itemElement");

            xmlWriter.WriteStartElement(itemElement);
            value.Serialize(this);
            xmlWriter.WriteEndElement();

        }


        public void Write(String itemElement, Nullable<System.Char> value) 
        {
            Verify.String(itemElement, "itemElement");

            // A null char becomes empty element text, so the reader receives an empty string for
            // it.
            xmlWriter.WriteElementString(itemElement, value.HasValue == true ? value.Value + "" : "");
        }

        public void Write(String itemElement, String value) 
        {
            Verify.String(itemElement, "itemElement");

            xmlWriter.WriteElementString(itemElement, value);
        }


        /// <summary>
        /// These overloads turn a present value into its default ToString text, such as True or
        /// False for booleans, and null into empty text; numbers are formatted with the current
        /// culture.
        /// </summary>
        public void Write(String itemElement, Nullable<System.Guid> value)
        {
            Verify.String(itemElement, "itemElement");

            Write(itemElement, value != null ? value + "" : "");
        }
        public void Write(String itemElement, Nullable<System.DateTime> value) 
        {
            Verify.String(itemElement, "itemElement");

            Write(itemElement, QUASAREL.Common.Formats.ToString(value));
        }
        public void Write(String itemElement, Nullable<System.Int16> value) 
        {
            Verify.String(itemElement, "itemElement");

            Write(itemElement, value != null ? value + "" : "");
        }
        public void Write(String itemElement, Nullable<System.Int32> value) 
        {
            Verify.String(itemElement, "itemElement");

            Write(itemElement, value != null ? value + "" : "");
        }
        public void Write(String itemElement, Nullable<System.Int64> value) 
        {
            Verify.String(itemElement, "itemElement");

            Write(itemElement, value != null ? value + "" : "");
        }
        public void Write(String itemElement, Nullable<System.Boolean> value) 
        {
            Verify.String(itemElement, "itemElement");

            Write(itemElement, value != null ? value + "" : "");
        }
        public void Write(String itemElement, Nullable<System.Double> value) 
        {
            Verify.String(itemElement, "itemElement");

            Write(itemElement, value != null ? value + "" : "");
        }
        public void Write(String itemElement, Nullable<System.Decimal> value) 
        {
            Verify.String(itemElement, "itemElement");

            Write(itemElement, value != null ? value + "" : "");
        }

        /// <summary>
        /// A null array writes the same empty container as an empty one, so the reader cannot tell
        /// them apart.
        /// </summary>
        public void Write(String startElement, String itemElement, String[] array)
        {
            Verify.String(startElement, "startElement");
            Verify.String(itemElement, "itemElement");

            xmlWriter.WriteStartElement(startElement);

            if (null != array)
            {
                foreach (String item in array)
                {
                    Write(itemElement, item);
                }
            }



            xmlWriter.WriteEndElement();
        }

        #endregion


        #region PUBLIC METHODS

        /// <summary>
        /// Closing the writer completes the document tree behind Text.
        /// </summary>
        public void Close()
        {
            xmlWriter.Close();
        }

        #endregion



    }
}
