/*
 * Message without fields: its explicit constructor does nothing and both serialization overrides
 * are empty, so sending one conveys only which message type was sent.
 */
using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation
{
    public class WrapWarning : Message
    {
        #region Construction

        public WrapWarning()
        {
        }

        #endregion Construction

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
