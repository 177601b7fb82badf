/*
 * Message identifying a questionnaire by a Code string that is serialized as "Code" and returned
 * by ToString, while the nested Codes class holds the known code value.
 */
using System;

using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Context
{
    public class Questionnaire : Message
    {
        #region Public Methods

        public string Code { get; set; }

        #endregion Public Methods

        #region ISerializable Members

        public override void Serialize(XmlWriter xmlWriter)
        {
            xmlWriter.Write("Code", Code);
        }

        public override void Deserialize(XmlReader xmlReader)
        {
            Code = xmlReader.Read("Code");
        }

        #endregion

        #region Object Override

        public override string ToString()
        {
            return Code;
        }

        #endregion

        #region Inner Classes

        /// <summary>
        /// Holds string constants for assigning to Code, and One is the only one defined here.
        /// </summary>
        public class Codes
        {
            public const string One = "Srv1";
        }
        #endregion
    }
}
