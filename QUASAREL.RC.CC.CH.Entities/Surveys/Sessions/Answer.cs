#region Namespaces


#endregion

namespace QUASAREL.RC.CC.CH.Entities.Surveys.Sessions
{
	/// <summary>
	/// Wraps an CCPM_SurveySessionAnswer item.
	/// </summary>
	public class Answer
	{
		#region Members
		/// <summary>
		/// The survey answer id.
		/// </summary>
        private int? _id;
		/// <summary>
		/// The survey session id.
		/// </summary>
        private int? _surveySessionId;
		/// <summary>
		/// The survye answer id.
		/// </summary>
        private int? _surveyAnswerId;
        /// <summary>
        /// The Caller's comment for that answer.
        /// </summary>
        private string _comment;
		#endregion

		#region Properties

		/// <summary>
		/// Holds no serialization code, so it does not take part in the XML exchange that the
		/// survey records use.
		/// </summary>
		public int? ID
		{
            get { return _id; }
            set { _id = value; }
		}

		public int? SurveySessionId
		{
            get { return _surveySessionId; }
            set { _surveySessionId = value; }
		}
		
		/// <summary>
		/// Points to the survey answer chosen in this session, and SurveySessionId points to the
		/// session it belongs to.
		/// </summary>
		public int? SurveyAnswerId
		{
            get { return _surveyAnswerId; }
            set { _surveyAnswerId = value; }
		}
		
		public string Comment
		{
			get { return _comment; }
            set { _comment = value; }
		}
		#endregion
	}
}
