#region Namespaces


using QUASAREL.Common.Serialization;

#endregion

namespace QUASAREL.RC.CC.CH.Entities
{
    /// <summary>
    /// Wraps a Hunt Groups item.
    /// </summary>
    /// <remarks>
    /// This class deals with serializing/deserializing itself.
    /// </remarks>
    public class HuntGroup : ISerializable
    {
        #region Members
        /// <summary>
        /// The hunt group id.
        /// </summary>
        private int? _id;
        /// <summary>
        /// The hunt group name.
        /// </summary>
        private string _name;
        
        /// <summary>
        /// The associated sip.
        /// </summary>
        private string _sip;
        #endregion

        #region Properties
        
        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        public string Sip
        {
            get { return _sip; }
            set { _sip = value; }
        }
        #endregion

        #region ISerializable Members


        /// <summary>
        /// The element names written here must match those read in Deserialize, since the record is
        /// exchanged with the server by name.
        /// </summary>
        public void Serialize(QUASAREL.Common.Serialization.XmlWriter xmlWriter)
        {
            xmlWriter.Write("ID", ID);
            xmlWriter.Write("Name", Name);
            xmlWriter.Write("Sip", Sip);
        }

        /// <summary>
        /// ID is nullable and read with ReadInt32, so an unsaved hunt group with no id is carried
        /// as null.
        /// </summary>
        public void Deserialize(QUASAREL.Common.Serialization.XmlReader xmlReader)
        {
            ID = xmlReader.ReadInt32("ID");
            Name = xmlReader.Read("Name");
            Sip = xmlReader.Read("Sip");
        }

        #endregion
    }
}
