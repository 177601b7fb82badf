using QUASAREL.RC.CC.CH.Entities.Surveys;

namespace QUASAREL.RC.CommunicatorContext.Tools.Surveys.Bulk
{
    /// <summary>
    /// Define a structure for a survey that liks voice conversation with a survey
    /// </summary>
    public class SurveyDetails
    {
        /// <summary>
        /// The survey and its count are set separately; nothing here keeps them consistent with
        /// each other.
        /// </summary>
        private SurveyInfo survey;
        /// <summary>
        /// Null means no count was supplied, which is different from a count of zero.
        /// </summary>
        private int? countAgainstConversation;

        /// <summary>
        /// The survey details
        /// </summary>
        public SurveyInfo Survey
        {
            get
            {
                return survey;
            }
            set
            {
                survey = value;
            }
        }

        /// <summary>
        /// The count against the survey
        /// </summary>
        public int? CountAgainstConversation
        {
            get
            {
                return countAgainstConversation;
            }
            set
            {
                countAgainstConversation = value;
            }
        }
    }
}
