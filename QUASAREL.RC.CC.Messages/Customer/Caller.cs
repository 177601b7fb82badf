/*
 * Caller message tying a customer endpoint id to a SIP address and a telephone number. The three
 * fields are written to XML as "CustomerEndPointId", "SIP" and "Telephone" and read back in place
 * through ref.
 */
using System;
using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Customer
{
    public class Caller : Message
    {
        #region Public Methods

        public Int32 CustomerEndPointId;

        public String SIP;

        public String Telephone;

        #endregion Public Methods

        #region ISerializable Members

        public override void Serialize(XmlWriter xmlWriter)
        {
            xmlWriter.Write("CustomerEndPointId", CustomerEndPointId);
            xmlWriter.Write("SIP", SIP);
            xmlWriter.Write("Telephone", Telephone);
        }

        /// <summary>
        /// Reads follow the same element names and order as Serialize.
        /// </summary>
        public override void Deserialize(XmlReader xmlReader)
        {
            xmlReader.Read("CustomerEndPointId", ref CustomerEndPointId);
            xmlReader.Read("SIP", ref SIP);
            xmlReader.Read("Telephone", ref Telephone);
        }

        #endregion
    }
}
