/*
 * Supervisor whisper command that carries one agent SIP address. The empty constructor leaves
 * AgentSIP null and the one-argument constructor sets it.
 */
using System;

using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Supervisor.Tools
{
    public class Whisper : Message
    {
        #region Public Methods

        public String AgentSIP;

        #endregion Public Methods

        #region Construction

        public Whisper()
        {
        }

        public Whisper(String agentSIP)
        {
            AgentSIP = agentSIP;
        }

        #endregion Construction

        #region ISerializable Members

        public override void Serialize(XmlWriter xmlWriter)
        {
            // Serialized under the element name "AgentSIP", which Deserialize reads back into the
            // field in place.
            xmlWriter.Write("AgentSIP", AgentSIP);
        }

        public override void Deserialize(XmlReader xmlReader)
        {
            xmlReader.Read("AgentSIP", ref AgentSIP);
        }

        #endregion
    }
}
