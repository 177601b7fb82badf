#region Namespaces


using QUASAREL.Common.Serialization;

#endregion

namespace QUASAREL.RC.CC.CH.Entities.Surveys
{
    /// <summary>
    /// Wraps a SurveyCategory item.
    /// </summary>
    /// <remarks>
    /// This class deals with serializing/deserializing itself.
    /// </remarks>
    public class Category : ISerializable
    {
        #region Members
        /// <summary>
        /// The survey category id.
        /// </summary>
        private int? _id;
        /// <summary>
        /// The survey category survey id.
        /// </summary>
        private int? _surveyId;
        /// <summary>
        /// The survey category name.
        /// </summary>
        private string _name;
        /// <summary>
        /// The survey category priority.
        /// </summary>
        private int? _priority;
        #endregion

        #region Properties

        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int? SurveyID
        {
            get { return _surveyId; }
            set { _surveyId = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int? Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
        #endregion

        #region ISerializable Members

        /// <summary>
        /// SurveyID ties the category to its survey, and Priority orders the categories within that
        /// survey; both are written even when null.
        /// </summary>
        public void Serialize(QUASAREL.Common.Serialization.XmlWriter xmlWriter)
        {
            xmlWriter.Write("ID", ID);
            xmlWriter.Write("SurveyID", SurveyID);
            xmlWriter.Write("Name", Name);
            xmlWriter.Write("Priority", Priority);
        }

        /// <summary>
        /// Reads the same element names Serialize writes; each nullable value comes back as null
        /// when it was written as null.
        /// </summary>
        public void Deserialize(QUASAREL.Common.Serialization.XmlReader xmlReader)
        {
            ID = xmlReader.ReadInt32("ID");
            SurveyID = xmlReader.ReadInt32("SurveyID");
            Name = xmlReader.Read("Name");
            Priority = xmlReader.ReadInt32("Priority");
        }

        #endregion
    }
}
