/*
 * Holds one classification record (a nullable ID, a name, a customer endpoint phone and a nullable
 * customer endpoint ID) and round-trips it through the QUASAREL XML writer and reader. Serialize
 * and Deserialize use the same four element names, and ToString builds a short display label from
 * the phone and name.
 */
#region Namespaces


using QUASAREL.Common.Serialization;

#endregion

namespace QUASAREL.RC.CC.CH.Entities
{
    /// <summary>
    /// Represents a Classification object.
    /// </summary>
    /// <remarks>
    /// This class deals with serializing itself.
    /// </remarks>
    public class Classification : ISerializable
    {
        #region Members


        private int? _id;
        private string _name;
        private string _customerEndpointPhone;
        private int? _customerEndpointID;

        #endregion Members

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

        public string CustomerEndpointPhone
        {
            get { return _customerEndpointPhone; }
            set { _customerEndpointPhone = value; }
        }

        public int? CustomerEndpointID
        {
            get { return _customerEndpointID; }
            set { _customerEndpointID = value; }
        }

        #endregion Properties

        #region ISerializable Members

        /// <summary>
        /// Each element name here must match the name Deserialize reads. Renaming only one side
        /// means that value no longer comes back.
        /// </summary>
        public void Serialize(QUASAREL.Common.Serialization.XmlWriter xmlWriter)
        {
            xmlWriter.Write("ID", ID);
            xmlWriter.Write("Name", Name);
            xmlWriter.Write("CustomerEndpointPhone", CustomerEndpointPhone);
            xmlWriter.Write("CustomerEndpointID", CustomerEndpointID);
        }

        /// <summary>
        /// The two IDs are read with ReadInt32 into nullable ints, and the two strings are read
        /// with Read. Each value is looked up by its element name.
        /// </summary>
        public void Deserialize(QUASAREL.Common.Serialization.XmlReader xmlReader)
        {
            ID = xmlReader.ReadInt32("ID");
            Name = xmlReader.Read("Name");
            CustomerEndpointPhone = xmlReader.Read("CustomerEndpointPhone");
            CustomerEndpointID = xmlReader.ReadInt32("CustomerEndpointID");
        }

        #endregion

        public override string ToString()
        {
            // With phone "100" and name "Sales" this gives "100 - Sales". string.Format formats a
            // null argument as empty, so a null phone gives " - Sales".
            return string.Format("{0} - {1}", this.CustomerEndpointPhone, this.Name);
        }
    }
}
