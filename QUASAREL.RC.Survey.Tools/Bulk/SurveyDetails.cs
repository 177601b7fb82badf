/*
 * Pairs a survey record with an optional count in a plain mutable holder; both start unset and
 * have no checks.
 */
using System;
using QUASAREL.RC.CC.CH.Entities.Surveys;

namespace QUASAREL.RC.Survey.Tools.Bulk
{
    public class SurveyDetails
    {
        private SurveyInfo survey;
        public SurveyInfo Survey
        {
            get { return this.survey; }
            set { this.survey = value; }
        }

        /// <summary>
        /// Null means no count was given, which differs from a count of zero.
        /// </summary>
        private int? countAgainstConversation;
        public Int32? CountAgainstConversation
        {
            get { return this.countAgainstConversation; }
            set { this.countAgainstConversation = value; }
        }
    }
}
