/*
 * Rebuilds objects from an XML string by walking its parsed tree with one forward-only reader.
 * Each ISerializable uses that same reader from inside its own Deserialize to pull back its child
 * elements. Every read method expects the reader to sit on the element it names, consumes that
 * element with its end tag, and leaves the reader on the next sibling, so calls must follow the
 * element order the writer produced. Array and object reads open a container, hand each child to
 * an item's Deserialize, then close the container; scalar reads take one element's text and
 * convert it through typed parsers.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Reflection;

using QUASAREL.Common.Values.Interfaces;
using Date = QUASAREL.Common.Functions.Date;

namespace QUASAREL.Common.Serialization
{
    public class XmlReader
    {
    #region DELEGATES

    /// <summary>
    /// Supplies one item per array entry; each returned object is deserialized and stored, so it
    /// should be a fresh instance.
    /// </summary>
    public delegate ISerializable Factory();

    #endregion


    #region PROPERTIES

    public string CurrentNodeName
    {
        get
        {
            return xmlReader.Name;
        }
    }

    #endregion


    #region PRIVATE FIELDS

    private XDocument xmlDoc = null;
    private System.Xml.XmlReader xmlReader = null;

    #endregion


    #region CONSTRUCTION

    public XmlReader(String xml)
    {
        // Parse without PreserveWhitespace drops whitespace-only text, so after a start tag the
        // reader sits directly on the first child or the end tag, as the loops below expect.
        xmlDoc = XDocument.Parse(xml);
        xmlReader = xmlDoc.CreateReader();
        xmlReader.Read();
    }


    #endregion

    #region PUBLIC METHODS

    /// <summary>
    /// Reads &lt;startElement&gt; holding zero or more &lt;itemElement&gt; children, creating each
    /// item with T's public parameterless constructor; two children give a two-item array, and a
    /// self-closing container gives an empty one. The passed array is replaced, not filled.
    /// </summary>
    public void Read<T>(String startElement, String itemElement, ref T[] array)
        where T : ISerializable
    {
        Verify.String(startElement, "startElement");
        Verify.String(itemElement, "itemElement");

        List<T> list = new List<T>();

        if (this.xmlReader.Name != startElement)
        {
            throw new InvalidOperationException("Unexpected XML format");
        }

        // A self-closing element has no end tag, so one Read steps past it in place of the
        // start/end pair.
        if (xmlReader.IsEmptyElement == true)
        {
            this.xmlReader.Read();
        }
        else
        {
            // GetConstructor returns null when T has no public parameterless constructor, which
            // the next check tests once before any item is built.
            ConstructorInfo constructorInfo = typeof(T).GetConstructor(new Type[] { });

            Verify.Reference(constructorInfo, "constructorInfo");

            this.xmlReader.ReadStartElement(startElement);
            if (xmlReader.NodeType == XmlNodeType.Element)
            {
                // After each item's end tag the reader is on the next sibling; the loop repeats
                // while that sibling is another itemElement, so any other child left there makes
                // the closing ReadEndElement throw.
                do
                {
                    T item = (T)constructorInfo.Invoke(new Object[] { });
                    Verify.Reference(item, "Failed to call factory");

                    // Item Deserialize runs inside <itemElement> and must leave the reader on its
                    // end tag.
                    xmlReader.ReadStartElement(itemElement);
                    item.Deserialize(this);
                    xmlReader.ReadEndElement();
                    list.Add(item);
                }
                while (xmlReader.Name == itemElement);
            }
            this.xmlReader.ReadEndElement();
        }


        array = list.ToArray();
    }


    /// <summary>
    /// Same traversal as the ref overload, but items come from the factory, so T needs no
    /// parameterless constructor and the factory may return a subtype.
    /// </summary>
    public T[] Read<T>(String startElement, String itemElement, Factory factory = null )
        where T : ISerializable
    {
        Verify.String(startElement, "startElement");
        Verify.String(itemElement, "itemElement");
        Verify.Reference(factory, "factory");

        
        List<T> list = new List<T>();

        if (this.xmlReader.Name != startElement)
        {
            throw new InvalidOperationException("Unexpected XML format");
        }

        if (xmlReader.IsEmptyElement == true)
        {
            this.xmlReader.Read();
        }
        else
        {
            this.xmlReader.ReadStartElement(startElement);
            if (xmlReader.NodeType == XmlNodeType.Element)
            {
                do
                {
                    T item = (T)factory();
                    Verify.Reference(item, "Failed to call factory");

                    xmlReader.ReadStartElement(itemElement);
                    item.Deserialize(this);
                    xmlReader.ReadEndElement();
                    list.Add(item);
                }
                while (xmlReader.Name == itemElement);
            }
            this.xmlReader.ReadEndElement();
        }

        return list.ToArray();
    }

    /// <summary>
    /// Reads an element written by WritePolymorphic. Its Class attribute names an
    /// assembly-qualified type, which is resolved, checked to implement ISerializable, and created
    /// through its public parameterless constructor before its children are deserialized into it.
    /// </summary>
    public ISerializable ReadPolymorphic(String startElement )
    {
        Verify.String(startElement, "startElement");


        if (this.xmlReader.Name != startElement)
        {
            throw new InvalidOperationException("Unexpected XML format");
        }

        String isNull = this.xmlReader.GetAttribute("IsNull");

        // IsNull matches "true" in any letter case; WritePolymorphic writes such an element empty,
        // so one Read steps over it.
        if (Verify.String(isNull) && "true" == isNull.ToLower())
        {
            this.xmlReader.Read();
            return null;
        }

        String className = this.xmlReader.GetAttribute("Class");

        // Type.GetType returns null for an unknown name instead of throwing; the check below turns
        // that into an exception naming the class.
        Type type = Type.GetType(className);

        if (type == null)
        {
            throw new Exception(string.Format("Could not locate class {0}", className));
        }


        if (typeof(ISerializable).IsAssignableFrom(type) == false)
        {
            throw new Exception(string.Format("Class {0} must be ISerializable", className));
        }

        ConstructorInfo constructorInfo = type.GetConstructor(new Type[] { });

        Verify.Reference(constructorInfo, "constructorInfo");

        ISerializable s = (ISerializable)constructorInfo.Invoke(new Object[] { });


        // A self-closing element leaves the new object as constructed.
        if (xmlReader.IsEmptyElement == false)
        {
            this.xmlReader.ReadStartElement();
            s.Deserialize(this);
            this.xmlReader.ReadEndElement();
        }
        else
        {
            this.xmlReader.Read();
        }

        return s;
    }

    public void Read(String startElement, ISerializable s)
    {
        Verify.String(startElement, "startElement");
        Verify.Reference(s, "s");

        if (this.xmlReader.Name != startElement)
        {
            throw new InvalidOperationException("Unexpected XML format expect startElement:"+startElement+" , have xmlReader.Name:"+this.xmlReader.Name);
        }

        if (xmlReader.IsEmptyElement == true)
        {
            this.xmlReader.Read();
        }
        else
        {
            this.xmlReader.ReadStartElement(startElement);
            s.Deserialize(this);
            this.xmlReader.ReadEndElement();
        }

    }

    /// <summary>
    /// Unlike the other readers, an absent element is not an error: when the current name differs,
    /// nothing is consumed and value keeps its state.
    /// </summary>
    public void ReadValue(String itemElement, Value value)
    {
        Verify.String(itemElement, "itemElement");


        if (xmlReader.Name != itemElement)
        {
            return;
        }

        xmlReader.ReadStartElement(itemElement);
        value.Deserialize(this);
        xmlReader.ReadEndElement();
    }

    public String Read(String itemElement)
    {
        Verify.String(itemElement, "itemElement");

        // Returns the text of the current element (empty for a self-closing one) and moves past
        // its end tag; it throws XmlException when the element is not itemElement in the empty
        // namespace.
        return xmlReader.ReadElementContentAsString(itemElement, "");

    }

    /// <summary>
    /// This and the typed readers below consume one element through Read and convert its text with
    /// the matching Functions parser.
    /// </summary>
    public Nullable<System.Char> ReadChar(String itemElement)
    {
        Verify.String(itemElement, "itemElement");

        return QUASAREL.Common.Functions.Char.From(Read(itemElement));
    }

    public Nullable<System.Guid> ReadGuid(String itemElement)
    {
        Verify.String(itemElement, "itemElement");

        return QUASAREL.Common.Functions.Guid.From(Read(itemElement));
    }


    public Nullable<System.DateTime> ReadDateTime(String itemElement)
    {
        Verify.String(itemElement, "itemElement");

        return Date.From(Read(itemElement));
    }


    public Nullable<System.Int16> ReadInt16(String itemElement)
    {
        Verify.String(itemElement, "itemElement");

        return QUASAREL.Common.Functions.Int16.From(Read(itemElement));
    }


    public Nullable<System.Int32> ReadInt32(String itemElement)
    {
        Verify.String(itemElement, "itemElement");

        return QUASAREL.Common.Functions.Int32.From(Read(itemElement));
    }


    public Nullable<System.Int64> ReadInt64(String itemElement)
    {
        Verify.String(itemElement, "itemElement");

        return QUASAREL.Common.Functions.Int64.From(Read(itemElement));
    }


    public Nullable<System.Double> ReadDouble(String itemElement)
    {
        Verify.String(itemElement, "itemElement");

        return QUASAREL.Common.Functions.Double.From(Read(itemElement));
    }


    public Nullable<System.Decimal> ReadDecimal(String itemElement)
    {
        Verify.String(itemElement, "itemElement");

        return QUASAREL.Common.Functions.Decimal.From(Read(itemElement));
    }


    public Nullable<System.Boolean> ReadBoolean(String itemElement)
    {
        Verify.String(itemElement, "itemElement");

        return QUASAREL.Common.Functions.Boolean.From(Read(itemElement));
    }
    public void Read(String itemElement, ref String value)
    {
        Verify.String(itemElement, "itemElement");

        value = Read(itemElement);

    }
    /// <summary>
    /// The ref overloads below assign only when the parser yields a value, so otherwise the target
    /// keeps its previous content; the element is consumed either way.
    /// </summary>
    public void Read(String itemElement, ref System.Guid value)
    {
        Verify.String(itemElement, "itemElement");

        Nullable<System.Guid> readValue = ReadGuid(itemElement);

        if(readValue.HasValue)
        {
            value = readValue.Value;
        }
    }

    public void Read(String itemElement, ref System.DateTime value)
    {
        Verify.String(itemElement, "itemElement");

        Nullable<System.DateTime> readValue = ReadDateTime(itemElement);

        if (readValue.HasValue)
        {
            value = readValue.Value;
        }
    }
    public void Read(String itemElement, ref int value)
    {
        Verify.String(itemElement, "itemElement");

        Nullable<System.Int32> readValue = ReadInt32(itemElement);

        if (readValue.HasValue)
        {
            value = readValue.Value;
        }
    }

    public void Read(String itemElement, ref long value)
    {
        Verify.String(itemElement, "itemElement");

        Nullable<System.Int64> readValue = ReadInt64(itemElement);

        if (readValue.HasValue)
        {
            value = readValue.Value;
        }
    }
    public void Read(String itemElement, ref bool value)
    {
        Verify.String(itemElement, "itemElement");

        Nullable<System.Boolean> readValue = ReadBoolean(itemElement);

        if (readValue.HasValue)
        {
            value = readValue.Value;
        }
    }   
    public void Read(String itemElement, ref double value)
    {
        Verify.String(itemElement, "itemElement");

        Nullable<System.Double> readValue = ReadDouble(itemElement);

        if (readValue.HasValue)
        {
            value = readValue.Value;
        }
    }

    /// <summary>
    /// Each &lt;itemElement&gt; child's text becomes one entry in document order; a self-closing
    /// container gives an empty array, which is what XmlWriter writes for a null array.
    /// </summary>
    public void Read(String startElement, String itemElement, ref String[] array)
    {
        Verify.String(startElement, "startElement");
        Verify.String(itemElement, "itemElement");

        List<string> list = new List<string>();

        if (xmlReader.Name != startElement)
        {
            throw new InvalidOperationException("Unexpected XML format");
        }

        if (xmlReader.IsEmptyElement == true)
        {
            this.xmlReader.Read();
        }
        else
        {
            this.xmlReader.ReadStartElement(startElement);
            if(xmlReader.NodeType == XmlNodeType.Element)
            {
                do
                {
                    String value = Read(itemElement);
                    list.Add(value);
                }
                while (xmlReader.Name == itemElement);
            }
            this.xmlReader.ReadEndElement();
        }

        array = list.ToArray();
    }

    public void Close()
    {
        xmlReader.Close();
    }

    #endregion



}
}
