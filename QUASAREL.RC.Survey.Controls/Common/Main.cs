/*
 * Shared navigation constants and helpers: the delay between repeated async calls, the host base
 * URL, opening a conversation in a new browser window, and building a report server URL from the
 * Reports settings.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using QUASAREL.RC.CC.CH.Entities;
using QUASAREL.RC.Survey.Controls.Common.Config;


namespace QUASAREL.RC.Survey.Controls.Common
{
    public static class Main
    {
        #region Constants

        /// <summary>
        /// Read by Control.SleepBetweenRepetitiveAsyncCalls, which Category calls between building
        /// question controls.
        /// </summary>
        public const int MillisecondsBetweenRepetitiveAsyncCalls = 30;

        #endregion

        #region Properties
        public static string HostFullUrl
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0}://{1}:{2}",
                    Application.Current.Host.Source.Scheme,
                    Application.Current.Host.Source.Host,
                    Application.Current.Host.Source.Port
                );

                return sb.ToString();
            }
        }
        #endregion


        #region Public


        public static void ViewConversationExternal(Guid conversationGuid, DateTime conversationDate)
        {
            StringBuilder sb = new StringBuilder();
            // The date is sent as yyyy-MM-dd with no time part, and the guid in its default
            // hyphenated form.
            sb.AppendFormat("{0}/index.aspx?cmd=view_ext&guid={1}&date={2}",
                Main.HostFullUrl, conversationGuid, conversationDate.ToString("yyyy-MM-dd")
            );

            // Opens the page in a new browser window ("_blank") through the hosting HTML page.
            HtmlPage.Window.Navigate(new Uri(sb.ToString()), "_blank", "fullscreen=no,status=yes,toolbar=no,location=yes,menubar=no,directories=no,resizable=yes,scrollbars=yes");
        }

        public static string GetReportViewURL(string reportName, string[] paramNames, string[] paramValues)
        {
            StringBuilder sb = new StringBuilder();
            // Reports.Init must have run first: ServerURL, LocalPath and the report name make up
            // the query path, which is followed by the Render command.
            sb.AppendFormat("{0}/Pages/ReportViewer.aspx?{1}/{2}&rs:Command=Render",
                Reports.ServerURL, Reports.LocalPath, reportName
            );

            // Names and values are paired by index and appended as given, e.g. names {id} and
            // values {5} add &id=5. A null or empty name array gives only the base URL.
            if ((null != paramNames) && (paramNames.Length > 0))
            {
                for (int i = 0; i < paramNames.Length; ++i)
                {
                    sb.AppendFormat("&{0}={1}", paramNames[i], paramValues[i]);
                }
            }

            return sb.ToString();            
        }



        #endregion
    }
}
