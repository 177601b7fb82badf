/*
 * Classifier message holding a nullable integer ID and a name, written to XML as "ID" and "Name",
 * with the name also serving as the object's text form.
 */
using System;

using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Context
{
    /// <summary>
    /// Классификатор
    /// </summary>
    public class Classification : Message
    {
        #region Public Methods

        /// <summary>
        /// Идентификатор классифкатора
        /// </summary>
        public int? ID { get; set; }

        /// <summary>
        /// Имя классификатора
        /// </summary>
        public string Name { get; set; }

        #endregion Public Methods

        #region ISerializable Members

        public override void Serialize(XmlWriter xmlWriter)
        {
            xmlWriter.Write("ID", ID);
            xmlWriter.Write("Name", Name);
        }

        public override void Deserialize(XmlReader xmlReader)
        {
            // Properties cannot be passed by ref, so the values come back as return values and are
            // assigned to ID and Name.
            ID = xmlReader.ReadInt32("ID");
            Name = xmlReader.Read("Name");
        }

        #endregion

        #region Object Overriden

        /// <summary>
        /// Returns Name as is, so an instance whose name was never set yields null as its string
        /// form.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #endregion Object Overriden
    }
}
