/*
 * Empty conversation message: neither Serialize nor Deserialize touches the XML, so an instance
 * carries no data of its own beyond its type.
 */
using QUASAREL.RC.CC.Messages.Communicator.Lync.Participant;
using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation
{
    public class Update : Message
    {
        #region Public Methods

        #endregion Public Methods

        #region ISerializable Methods

        public override void Serialize(XmlWriter xmlWriter)
        {
        }

        public override void Deserialize(XmlReader xmlReader)
        {
        }

        #endregion
    }
}
