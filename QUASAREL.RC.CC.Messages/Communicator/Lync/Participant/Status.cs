/*
 * Participant status pairing a participant Type with a description. It implements ISerializable
 * directly rather than deriving from Message, and it is carried as an element of StatusList.
 */
using System;

using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Participant
{
    public class Status : ISerializable
    {
        #region Public Methods

        public Type Type { get; set; }

        public String Description { get; set; }

        #endregion Public Methods

        #region ISerializable Members

        public void Serialize(XmlWriter xmlWriter)
        {
            // Type is written as its integer value, so Customer goes as 0 and Agent goes as 1.
            xmlWriter.Write("Type", (Int32)this.Type);
            xmlWriter.Write("Description", this.Description);
        }

        public void Deserialize(XmlReader xmlReader)
        {
            this.Type = (Type)xmlReader.ReadInt32("Type");
            Description = xmlReader.Read("Description");
        }

        #endregion
    }
}
