#region Namespaces

using System;

using QUASAREL.Common.Serialization;

#endregion

namespace QUASAREL.RC.CC.CH.Entities.Surveys
{
    /// <summary>
    /// Wraps an Question item.
    /// </summary>
    /// <remarks>
    /// This class deals with serializing/deserializing itself.
    /// </remarks>
    public class Question : ISerializable
    {
        #region Enumerations

        /// <summary>
        /// These numbers are what goes over the wire, because the value is serialized as an Int32;
        /// renumbering a member changes how stored questions read back.
        /// </summary>
        public enum eAnswersFlowDirection
        {
            Vertical = 1,
            Horizontal = 2,
        }
        #endregion

        #region Members

		/// <summary>
		/// The question id.
		/// </summary>
        private int? _id;
		/// <summary>
		/// The survey category id. Each question belongs to a Survey category.
		/// </summary>
        private int? _surveyCategoryId;
		/// <summary>
		/// The question text.
		/// </summary>
        private string _text;
		/// <summary>
		/// The question priority. Determines their order among other survey questions.
		/// </summary>
        private int? _priority;
        /// <summary>
        /// Determines how the possible answers will be displayed to the Caller.
        /// </summary>
        private eAnswersFlowDirection? _answersFlowDirection;
        #endregion

        #region Properties

        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int? SurveyCategoryID
        {
            get { return _surveyCategoryId; }
            set { _surveyCategoryId = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public int? Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public eAnswersFlowDirection? AnswersFlowDirection
        {
            get { return _answersFlowDirection; }
            set { _answersFlowDirection = value; }
        }
        #endregion

        #region ISerializable Members

        /// <summary>
        /// SurveyCategoryID places the question under its category, and Priority orders it among
        /// that category's questions.
        /// </summary>
        public void Serialize(QUASAREL.Common.Serialization.XmlWriter xmlWriter)
        {
            xmlWriter.Write("ID", ID);
            xmlWriter.Write("SurveyCategoryID", SurveyCategoryID);
            xmlWriter.Write("Text", Text);
            xmlWriter.Write("Priority", Priority);

            // Serialize answers flow direction as an Int32. (If enum is null serialize it as a null value)
            int? answersFlowDirection = null;
            // Casting a null enum to int would throw, so the value is converted only when set and
            // null is written otherwise.
            if (AnswersFlowDirection != null)
            {
                answersFlowDirection = (int)AnswersFlowDirection;
            }

            xmlWriter.Write("AnswersFlowDirection", answersFlowDirection);
        }

        public void Deserialize(QUASAREL.Common.Serialization.XmlReader xmlReader)
        {
            ID = xmlReader.ReadInt32("ID");
            SurveyCategoryID = xmlReader.ReadInt32("SurveyCategoryID");
            Text = xmlReader.Read("Text");
            Priority = xmlReader.ReadInt32("Priority");

            // Deserialize a nullable Enum value.
            int? answersFlowDirection = xmlReader.ReadInt32("AnswersFlowDirection");
            // Cleared first so that a missing value leaves null rather than a direction kept from
            // an earlier load of the same object.
            AnswersFlowDirection = null;
            if (answersFlowDirection != null)
            {
                // An integer with no matching member, such as 3, is still cast without error and
                // yields an unnamed enum value.
                AnswersFlowDirection = (eAnswersFlowDirection)answersFlowDirection.Value;
            }
        }

        #endregion
    }
}
