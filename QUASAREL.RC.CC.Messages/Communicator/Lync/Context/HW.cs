/*
 * Message pairing a 32-bit applicant number with a 64-bit party number. Serialize writes them as
 * "ApplicantID" and "PartyID", and Deserialize reads them back by the same names into the fields.
 */
using System;
using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Context
{
    public class HW : Message
    {
        #region Public Methods

        /// <summary>
        /// Дает номер Заявителя
        /// </summary>
        public Int32 ApplicantID;

        /// <summary> 
        /// Номер обращения после регистра в базе данных
        /// </summary>
        public Int64 PartyID;

        #endregion Public Methods

        #region ISerializable Members

        public override void Serialize(XmlWriter xmlWriter)
        {
            xmlWriter.Write("ApplicantID", ApplicantID);
            xmlWriter.Write("PartyID", PartyID);
        }

        /// <summary>
        /// Both fields are updated through ref reads, in the same order they are written.
        /// </summary>
        public override void Deserialize(XmlReader xmlReader)
        {
            xmlReader.Read("ApplicantID", ref this.ApplicantID);
            xmlReader.Read("PartyID", ref this.PartyID);
        }

        #endregion
    }
}
