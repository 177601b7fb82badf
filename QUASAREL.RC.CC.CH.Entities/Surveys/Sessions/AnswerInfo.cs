/*
 * Pairs a survey session Answer with the ID of the question it responds to, so a caller can keep
 * both together.
 */
#region Namespaces


#endregion

namespace QUASAREL.RC.CC.CH.Entities.Surveys.Sessions
{
	/// <summary>
	/// Wraps an Answer item.
	/// </summary>
	public class AnswerInfo
	{
		#region Members
		/// <summary>
		/// The answer.
		/// </summary>
		private Answer _answer;
        private int? _questionId;
		#endregion

		#region Properties

		public Answer Answer
		{
			get { return _answer; }
		    set { _answer = value; }
		}

        public int? QuestionId
        {
            get { return _questionId; }
            set { _questionId = value; }
        }

		#endregion

        #region Constructor

        public AnswerInfo()
        {
            // A new AnswerInfo therefore starts with an empty Answer, so Answer is not null after
            // construction.
            Answer = new Answer();
        }
        #endregion
	}
}
