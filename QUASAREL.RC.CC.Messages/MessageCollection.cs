/*
 * Generic message that wraps a SerializableCollection of ISerializable items, so that a list of
 * such objects can be sent as one message. Serialization and enumeration are both handed to the
 * inner collection.
 */
using System.Collections.Generic;
using System.Collections;
using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages
{
    public class MessageCollection<T> : Message, IEnumerable where T:ISerializable
    {   
        #region Public Methods

        private SerializableCollection<T> items;

        public SerializableCollection<T> Items
        {
            get { return items; }
            // The setter is private, so only the constructors replace the inner collection, and
            // Deserialize fills the existing one.
            private set { items = value; }
        }
        
        #endregion Public Methods

        #region Construction

        public MessageCollection()
        {
            Items = new SerializableCollection<T>();
        }

        public MessageCollection(T[] items)
        {
            Items = new SerializableCollection<T>(items);
        }

        public MessageCollection(ICollection<T> collection)
        {
            Items = new SerializableCollection<T>(collection);
        }

        #endregion Construction

        #region ISerializable Members

        public override void Serialize(XmlWriter xmlWriter)
        {
            Items.Serialize(xmlWriter);
        }

        /// <summary>
        /// Reads into the collection created by the constructor instead of making a new one.
        /// </summary>
        public override void Deserialize(XmlReader xmlReader)
        {
            Items.Deserialize(xmlReader);
        }

        #endregion

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }
}
