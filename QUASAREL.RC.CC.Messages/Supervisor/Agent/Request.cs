/*
 * Supervisor-to-agent request carrying free text in RequestText, written as the "RequestText"
 * element and read back into the field through a ref read.
 */
using System;

using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Supervisor.Agent
{
    public class Request : Message
    {
        #region Public Methods

        public String RequestText;

        #endregion Public Methods

        #region ISerializable Members

        public override void Serialize(XmlWriter xmlWriter)
        {
            xmlWriter.Write("RequestText", RequestText);
        }

        public override void Deserialize(XmlReader xmlReader)
        {
            xmlReader.Read("RequestText", ref this.RequestText);
        }

        #endregion
    }
}
