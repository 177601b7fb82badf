using System.Xml;

namespace QUASAREL.Common.Serialization
{
    /// <summary>
    /// interface for a serializable component.
    /// </summary>
    public interface ISerializable
    {
        /// <summary>
        /// serialize the current object to the xml stream.
        /// </summary>
        /// <param name="xmlWriter">the xml stream to write to.</param>
        void Serialize(XmlWriter xmlWriter);
        /// <summary>
        /// deserialize from the xml stream to populate the 
        /// current object.
        /// </summary>
        /// <param name="xmlReader">the xml stream to read from.</param>
        void Deserialize(XmlReader xmlReader);
    }
}
