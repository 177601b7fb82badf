using System;
using System.Collections;
using System.Collections.Generic;

namespace QUASAREL.Common.Serialization
{
    /// <summary>
    /// Array-backed collection of ISerializable items, written and read through the XmlWriter and
    /// XmlReader Write and Read methods under the "Items"/"Item" element names. The parameterless
    /// and array constructors never leave Items null.
    /// </summary>
    public class SerializableCollection<T> : ISerializable, IEnumerable where T : ISerializable
    {
        public T[] Items;

        public SerializableCollection()
        {
            Items = new T[0];
        }
        public SerializableCollection(T[] items)
        {
            // A null argument leaves an empty array, so GetEnumerator and Serialize still work.
            Items = new T[0];
            if (null == items) return;
            Items = items;
        }

        public SerializableCollection(ICollection<T> collection)
        {
            // Items is a new array sized to the collection's Count, so later changes to the source
            // do not show here.
            Items = new T[collection.Count];
            collection.CopyTo(Items, 0);
        }

        public void Serialize(XmlWriter xmlWriter)
        {
            xmlWriter.Write("Items", "Item", Items);
        }

        public void Deserialize(XmlReader xmlReader)
        {
            // Items is passed by ref so Read can replace the array itself.
            xmlReader.Read("Items", "Item", ref Items);
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }
}
