#region Namespaces


#endregion

namespace QUASAREL.RC.CC.CH.Entities.Surveys.Sessions
{
	/// <summary>
	/// Wraps a SurveySession item.
	/// </summary>
	public class SessionInfo
	{
		#region Members
		/// <summary>
		/// The session.
		/// </summary>
		private Session _session;
		/// <summary>
		/// The session's survey details.
        /// <remarks>
        /// If the current session corresponds to a conversation survey then no Survey details should be passed, 
        /// since they are included in the conversation report details.
        /// </remarks>
		/// </summary>
        private SurveyInfo _survey;
		/// <summary>
		/// The login of the user that started the session.
		/// </summary>
        private string _logonName;
        /// <summary>
        /// The first name of the user that started the session.
        /// </summary>
        private string _userFirstName;
        /// <summary>
        /// The last name of the user that started the session.
        /// </summary>
        private string _userLastName;
        /// <summary>
        /// The session completion flag.
        /// </summary>
        private int? _isCompleted;
        /// <summary>
        /// True if session is default survey - conversation survey.
        /// </summary>
        private bool _readOnly;
		#endregion

		#region Properties

		public Session Session
		{
            get { return _session; }
            set { _session = value; }
		}

		public SurveyInfo Survey
		{
            get { return _survey; }
            set { _survey = value; }
		}

        /// <summary>
        /// Reads and writes the _logonName field.
        /// </summary>
        public string LogonName
        {
            get { return _logonName; }
            set { _logonName = value; }
        }
        public string UserFirstName
        {
            get { return _userFirstName; }
            set { _userFirstName = value; }
        }

        public string UserLastName
        {
            get { return _userLastName; }
            set { _userLastName = value; }
        }

        public int? IsCompleted
        {
            get { return _isCompleted; }
            set { _isCompleted = value; }
        }

        /// <summary>
        /// Set for the default conversation survey, whose session is shown and not edited.
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }
		#endregion

        #region Constructor

        /// <summary>
        /// Creates both Session and Survey so that neither is null on a new instance, even when a
        /// conversation survey carries no survey details.
        /// </summary>
        public SessionInfo()
        {
            Session = new Session();
            Survey = new SurveyInfo();
        }
        #endregion
	}
}
