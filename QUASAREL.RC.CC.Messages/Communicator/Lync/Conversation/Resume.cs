/*
 * Conversation message with no payload: Serialize writes nothing and Deserialize reads nothing, so
 * the type itself carries the meaning.
 */
using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation
{
    public class Resume : Message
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
