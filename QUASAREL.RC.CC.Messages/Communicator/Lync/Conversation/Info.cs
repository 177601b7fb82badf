/*
 * Snapshot of a conversation's state: its length, music and hold flags, dial-out flag, Guid, hunt
 * group SIP, supervisor monitoring status and an optional recorder pause length. The constructor
 * calls Clear to put the length, flags and monitoring status into neutral values. Serialize and
 * Deserialize then move every field through XML by element name, with the enum carried as an
 * integer.
 */
using System;

using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation
{
    public class Info : Message
    {
        #region Types

        /// <summary>
        /// Supervisor monitoring state is sent over the wire as its integer value, so the numbers 0
        /// to 3 must mean the same thing on both sides.
        /// </summary>
        public enum MonitoringStatus
        {
            None = 0,
            SupervisorListening = 1,
            SupervisorWhispering = 2,
            SupervisorBargedIn = 3,
        }


        #endregion Types

        #region Public Methods

        /// <summary>
        /// Для паузы, null - если запись не поставлена на паузу
        /// </summary>
        public Int64? RecorderPauseLength;

        /// <summary>
        /// Длина беседы
        /// </summary>
        public Int64 Length;

        /// <summary>
        /// Идет ли трансляция музыки
        /// </summary>
        public Boolean IsMusicOn;

        /// <summary>
        /// На удержании
        /// </summary>
        public Boolean IsOnHold;

        /// <summary>
        /// Был ли звонок сформен сотрудником с клиентом
        /// </summary>
        public Boolean IsDialOut;

        /// <summary>
        /// Guid беседы, в Lync
        /// </summary>
        public Guid Guid;

        public MonitoringStatus Monitoring;

        /// <summary>
        /// Имя Hunt-группы
        /// </summary>
        public String HuntGroupSip;

        #endregion Public Methods

        #region Construction

        public Info()
        {
            Clear();
        }

        #endregion Construction

        #region Private Methods

        /// <summary>
        /// Resets the length, the three flags and Monitoring, and leaves Guid, HuntGroupSip and
        /// RecorderPauseLength untouched.
        /// </summary>
        private void Clear()
        {
            Length = 0;
            IsMusicOn = false;
            IsOnHold = false;
            IsDialOut = false;
            Monitoring = MonitoringStatus.None;
        }

        #endregion Private Methods

        #region ISerializable Members

        public override void Serialize(XmlWriter xmlWriter)
        {
            xmlWriter.Write("Length", Length);
            xmlWriter.Write("IsMusicOn", IsMusicOn);
            xmlWriter.Write("IsOnHold", IsOnHold);
            xmlWriter.Write("IsDialOut", IsDialOut);
            xmlWriter.Write("Guid", Guid);
            xmlWriter.Write("HuntGroupSip", HuntGroupSip);
            // The enum is written as its number, so SupervisorWhispering becomes 2.
            xmlWriter.Write("Monitoring", (Int32)Monitoring);
            xmlWriter.Write("RecorderPauseLength", RecorderPauseLength);
        }

        public override void Deserialize(XmlReader xmlReader)
        {
            xmlReader.Read("Length", ref this.Length);
            xmlReader.Read("IsMusicOn", ref this.IsMusicOn);
            xmlReader.Read("IsOnHold", ref this.IsOnHold);
            xmlReader.Read("IsDialOut", ref this.IsDialOut);
            xmlReader.Read("Guid", ref this.Guid);
            xmlReader.Read("HuntGroupSip", ref this.HuntGroupSip);
            // The integer is cast back without a range check, so a number such as 7 becomes an
            // unnamed MonitoringStatus value rather than an error.
            Monitoring = (MonitoringStatus)(Int32)xmlReader.ReadInt32("Monitoring");
            RecorderPauseLength = xmlReader.ReadInt64("RecorderPauseLength");
        }

        #endregion
    }
}
