/*
 * Hands four report settings from the application's startup parameters to the report configuration
 * of the controls library. It also provides a helper that opens the host site's index page in a
 * new browser window, passing a command plus the conversation and survey IDs in the query string.
 */
namespace QUASAREL.RC.Survey.Common.Config
{
    /// <summary>
    /// QUASAREL RC Scorecard Configuration
    /// </summary>
    public static class Main
    {
        public static void Init(System.Windows.StartupEventArgs e)
        {
            // The four values are read with the InitParams indexer, so a missing key throws at
            // startup instead of passing null on.
            QUASAREL.RC.Survey.Controls.Common.Config.Reports.Init(
                  e.InitParams["ReportsServerURL"]
                , e.InitParams["ReportsLocalPath"]
                , e.InitParams["SurveyConversationReportName"]
                , e.InitParams["SurveyDocumentReportName"]
                );
        }
    }
}

namespace QUASAREL.RC.Survey.Common
{
    using System;
    using System.Text;
    using System.Windows.Browser;
    using QUASAREL.Common;

    using QUASAREL.RC.CC.CH.Entities.Surveys;
    using QUASAREL.RC.CC.CH.Entities.Surveys.Sessions;

    /// <summary>
    /// Common methods
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// Start survey external
        /// </summary>
        /// <param name="conversationGuid"></param>
        /// <param name="surveyId"></param>
        public static void StartSurveyExternal(Guid conversationGuid, int surveyId)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}/index.aspx?cmd={1}&{2}={3}&{4}={5}",
                QUASAREL.RC.Survey.Controls.Common.Functions.HostFullUrl,
                "score_ext",
                "cnv_guid",
                conversationGuid,
                "srv_id",
                surveyId
                );
            // "_blank" opens a new window rather than replacing the current page.
            HtmlPage.Window.Navigate(new Uri(sb.ToString()), "_blank", "fullscreen=no,status=yes,toolbar=no,location=yes,menubar=no,directories=no,resizable=yes,scrollbars=yes");
        }
    }
}
