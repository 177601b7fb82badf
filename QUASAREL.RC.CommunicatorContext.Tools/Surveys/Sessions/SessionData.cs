using QUASAREL.RC.CC.CH.Entities.Surveys.Sessions;

namespace QUASAREL.RC.CommunicatorContext.Tools.Surveys.Sessions
{
    /// <summary>
    /// The structure that provides access to the session data
    /// </summary>
    public class SessionData
    {
        private Session session;
        private Answer[] answers;

        /// <summary>
        /// Both Session and Answers stay null until they are assigned; the empty constructor does
        /// not create an empty answers array.
        /// </summary>
        public SessionData()
        {}

        /// <summary>
        /// The details of the session
        /// </summary>
        public Session Session
        {
            get
            {
                return session;
            }
            set
            {
                session = value;
            }
        }

        /// <summary>
        /// The survey answers
        /// </summary>
        public Answer[] Answers
        {
            get
            {
                return answers;
            }
            set
            {
                // The array is stored by reference, so later changes to the caller's array show
                // through Answers.
                answers = value;
            }
        }
    }
}
