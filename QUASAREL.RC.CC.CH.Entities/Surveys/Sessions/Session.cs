#region Namespaces

using System;

#endregion

namespace QUASAREL.RC.CC.CH.Entities.Surveys.Sessions
{
	/// <summary>
	/// Wraps a SurveySession item.
	/// </summary>
	public class Session
	{
		#region Members
		/// <summary>
		/// The session id.
		/// </summary>
        private int? _id;
		/// <summary>
		/// When the session occurred.
		/// </summary>
        private DateTime? _occurred;
		/// <summary>
		/// The survey id.
		/// </summary>
        private int? _surveyId;
        /// <summary>
        /// The conversation guid. Used to relate surveys with conversations
        /// </summary>
        private Guid? _conversationGuid;
        /// <summary>
        /// The onversation document id.
        /// </summary>
        private string _documentId;
        /// <summary>
        /// The Survey_Stop property.
        /// </summary>
        private string _survey_stop;
        /// <summary>
        /// The Survey_Start property.
        /// </summary>
        private string _survey_start;
        /// <summary>
        /// The Survey_Continue property.
        /// </summary>
        private string _survey_continue;
        /// <summary>
        /// The Survey_By property.
        /// </summary>
        private string _survey_by;
        /// <summary>
        /// The IsCompleted flag.
        /// </summary>
        private int? _isCompleted;     
		#endregion

		#region Properties

		/// <summary>
		/// Holds no serialization code, so this session record does not itself take part in the XML
		/// exchange.
		/// </summary>
		public int? ID
		{
			get { return _id; }
			set { _id = value; }
		}

		public DateTime? Occurred
		{
			get { return _occurred; }
			set { _occurred = value; }
		}

		public int? SurveyId
		{
			get { return _surveyId; }
			set { _surveyId = value; }
		}

        /// <summary>
        /// Nullable, so a session with no related conversation carries null here.
        /// </summary>
        public Guid? ConversationGuid
        {
            get { return _conversationGuid; }
            set { _conversationGuid = value; }
        }

        public string DocumentId
        {
            get { return _documentId; }
            set { _documentId = value; }
        }

        public string Survey_Stop
        {
            get { return _survey_stop; }
            set { _survey_stop = value; }
        }

        public string Survey_Start
        {
            get { return _survey_start; }
            set { _survey_start = value; }
        }

        public string Survey_Continue
        {
            get { return _survey_continue; }
            set { _survey_continue = value; }
        }

        public string Survey_By
        {
            get { return _survey_by; }
            set { _survey_by = value; }
        }
        /// <summary>
        /// Stored as a nullable int, not a bool, so unknown (null) is distinct from the values that
        /// are set.
        /// </summary>
        public int? IsCompleted
        {
            get { return _isCompleted; }
            set { _isCompleted = value; }
        }

		#endregion
	}
}
