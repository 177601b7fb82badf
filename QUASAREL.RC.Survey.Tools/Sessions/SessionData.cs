/*
 * Groups a session with its answers in a mutable holder that does not check that the answers
 * belong to the session.
 */
using QUASAREL.RC.CC.CH.Entities.Surveys.Sessions;

namespace QUASAREL.RC.Survey.Tools.Sessions
{
    public class SessionData
    {
        public SessionData()
        {
        }

        private Session session;
        public Session Session
        {
            get { return this.session; }
            set { this.session = value; }
        }

        /// <summary>
        /// The setter stores the array reference as given, so later changes to that array show
        /// here; it stays null until set.
        /// </summary>
        private Answer[] answers;
        public Answer[] Answers
        {
            get { return this.answers; }
            set { this.answers = value; }
        }
    }
}
