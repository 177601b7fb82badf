/*
 * Message carrying a phone URI and a required skill id, written to and read from XML under the
 * element names "PhoneUri" and "RequiredSkillId".
 */
using QUASAREL.RC.CC.Messages;
using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Application
{
    public class CustomerEndPoint : Message
    {
        public string PhoneUri;

        /// <summary>
        /// Требуется переключиться на сотрудника, владеющего навыком
        /// </summary>
        public int RequiredSkillId;

        #region ISerializable Members

        public override void Serialize(XmlWriter xmlWriter)
        {
            xmlWriter.Write("PhoneUri", this.PhoneUri);
            xmlWriter.Write("RequiredSkillId", this.RequiredSkillId);
        }

        public override void Deserialize(XmlReader xmlReader)
        {
            // Fields are filled in place through ref reads, using the same element names and order
            // as Serialize.
            xmlReader.Read("PhoneUri", ref this.PhoneUri);
            xmlReader.Read("RequiredSkillId", ref this.RequiredSkillId);
        }

        #endregion
    }
}
