/*
 * Recorder pause request with no data: the constructor and both serialization overrides are empty,
 * so the message's type is everything it conveys.
 */
using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Recorder
{
    public class Pause : Message
    {
        #region Construction

        public Pause()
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
