/*
 * Hold is a message with no payload of its own: both Serialize and Deserialize are empty, so it
 * writes no fields and reads none.
 */
using QUASAREL.RC.CC.Messages.Communicator.Lync.Participant;
using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation
{
    public class Hold : Message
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
