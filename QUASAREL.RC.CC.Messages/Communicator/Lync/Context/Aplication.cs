/*
 * Message with a single Context string that is written as the element "Context", and Deserialize
 * fills the field in place through a ref read.
 */
using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Context
{
    public class Aplication : Message
    {
        #region Public Methods

        public string Context;

        #endregion Public Methods

        #region ISerializable Members

        public override void Serialize(XmlWriter xmlWriter)
        {
            xmlWriter.Write("Context", Context);
        }

        public override void Deserialize(XmlReader xmlReader)
        {
            xmlReader.Read("Context", ref this.Context);
        }

        #endregion
    }
}
