/*
 * Recorder resume request with no payload: construction does nothing and Serialize and Deserialize
 * neither write nor read, so only the message type matters.
 */
using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Recorder
{
    public class Resume : Message
    {
        #region Construction

        public Resume()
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
