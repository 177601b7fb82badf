#region Namespaces


using QUASAREL.Common.Serialization;

#endregion

namespace QUASAREL.RC.CC.CH.Entities.Surveys
{
	/// <summary>
	/// Wraps an Answer item.
	/// </summary>
	/// <remarks>
	/// This class deals with serializing/deserializing itself.
	/// </remarks>
	public class Answer : ISerializable
	{

		#region Members
		/// <summary>
		/// The answer id.
		/// </summary>
		private int? _id;
		/// <summary>
		/// The answer text.
		/// </summary>
		private string _text;
        /// <summary>
        /// The question id. Each answer belongs to a Survey question.
        /// </summary>
        private int? _questionId;
		/// <summary>
		/// The answer score for the customer feedback functionality (e.g. green, yellow, red).
		/// </summary>
		private int? _score;
        /// <summary>
        /// The answer priority. Determines their order among other survey answers.
        /// </summary>
        private int? _priority;
		#endregion

		#region Properties

		public int? ID
		{
			get { return _id; }
			set { _id = value; }
		}

		public string Text
		{
            get { return _text; }
			set { _text = value; }
		}
		
		public int? QuestionID
		{
            get { return _questionId; }
            set { _questionId = value; }
		}
		
		public int? Score
		{
			get { return _score; }
			set { _score = value; }
		}
        /// <summary>
        /// Orders this answer among the other answers of its question; null means no order was
        /// given.
        /// </summary>
        public int? Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
		#endregion

        #region ISerializable Members

        /// <summary>
        /// The names written here are the ones Deserialize reads; Score and Priority stay nullable,
        /// so an unscored answer round-trips as null.
        /// </summary>
        public void Serialize(QUASAREL.Common.Serialization.XmlWriter xmlWriter)
        {
            xmlWriter.Write("ID", ID);
            xmlWriter.Write("Text", Text);
            xmlWriter.Write("QuestionID", QuestionID);
            xmlWriter.Write("Score", Score);
            xmlWriter.Write("Priority", Priority);
        }

        /// <summary>
        /// QuestionID links the answer to its question, so it must come back unchanged for the
        /// answer to be grouped correctly.
        /// </summary>
        public void Deserialize(QUASAREL.Common.Serialization.XmlReader xmlReader)
        {
            ID = xmlReader.ReadInt32("ID");
            Text = xmlReader.Read("Text");
            QuestionID = xmlReader.ReadInt32("QuestionID");
            Score = xmlReader.ReadInt32("Score");
            Priority = xmlReader.ReadInt32("Priority");
        }

        #endregion
	}
}
