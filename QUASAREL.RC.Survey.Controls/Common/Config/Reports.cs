/*
 * Holds the report server settings used to build report URLs: the server address, a path on it and
 * the names of two reports. Init sets all four values, and any code can read them; until Init
 * runs, they are null.
 */
using System.Windows;
using System.Windows.Controls;
using QUASAREL.Common;


namespace QUASAREL.RC.Survey.Controls.Common.Config
{
    public static class Reports
    {
        #region Properties

        public static string ServerURL { get; private set; }
        public static string LocalPath { get; private set; }
        public static string SurveyConversationReportName { get; private set; }
        public static string SurveyDocumentReportName { get; private set; }

        #endregion

        #region Public


        /// <summary>
        /// Init must run before Main.GetReportViewURL, which reads ServerURL and LocalPath. Calling
        /// Init again overwrites all four values.
        /// </summary>
        public static void Init(string serverURL, string localPath,  
            string surveyConversationReportName,  string surveyDocumentReportName
        )
        {
            Reports.ServerURL = serverURL;
            Reports.LocalPath = localPath;
            Reports.SurveyConversationReportName = surveyConversationReportName;
            Reports.SurveyDocumentReportName = surveyDocumentReportName;
        }

        #endregion
    }


}
