/*
 * Supervisor monitoring command that targets an agent by SIP address. It can be built empty and
 * filled by Deserialize, or built with the address through the one-argument constructor.
 */
using System;

using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Supervisor.Tools
{
    public class Monitor : Message
    {
        #region Public Methods

        public String AgentSIP;

        #endregion Public Methods

        #region Construction

        public Monitor()
        {
        }

        public Monitor(String agentSIP)
        {
            AgentSIP = agentSIP;
        }

        #endregion Construction

        #region ISerializable Members

        public override void Serialize(XmlWriter xmlWriter)
        {
            // The address goes out as "AgentSIP" and is read back by the same name through ref.
            xmlWriter.Write("AgentSIP", AgentSIP);
        }

        public override void Deserialize(XmlReader xmlReader)
        {
            xmlReader.Read("AgentSIP", ref AgentSIP);
        }

        #endregion
    }
}
