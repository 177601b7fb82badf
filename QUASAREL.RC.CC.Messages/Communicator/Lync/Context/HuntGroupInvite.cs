/*
 * Message naming a hunt group by display name and SIP address, with both strings going to XML as
 * "Name" and "Sip" and the name also serving as the object's text form.
 */
using System;

using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Context
{
    public class HuntGroupInvite : Message
    {
        #region Public Methods

        public string Name { get; set; }

        public string Sip { get; set; }

        #endregion Public Methods

        #region ISerializable Members

        public override void Serialize(XmlWriter xmlWriter)
        {
            xmlWriter.Write("Name", Name);
            xmlWriter.Write("Sip", Sip);
        }

        public override void Deserialize(XmlReader xmlReader)
        {
            // Properties cannot be passed by ref, so each value is taken from the read's return
            // value.
            Name = xmlReader.Read("Name");
            Sip = xmlReader.Read("Sip");
        }

        #endregion

        #region Object Override

        /// <summary>
        /// Yields null when Name was never set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #endregion
    }
}
