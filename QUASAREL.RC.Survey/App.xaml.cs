/*
 * Picks the Silverlight root view from the hosting page's query string and reports unhandled
 * errors back to the page. On Startup, Main.Init runs first, then RootVisualSwitch reads the
 * processed "cmd" value. It builds ScoreExternal or ListExternal from further query parameters, or
 * shows a text message for any other command. When no debugger is attached, unhandled exceptions
 * are marked handled and re-raised as a JavaScript Error through the dispatcher.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using QUASAREL.RC.Survey.Common.Config;
using StringFunctions = QUASAREL.Common.Functions.String;

namespace QUASAREL.RC.Survey
{
    public partial class App : Application
    {

        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            this.InitializeComponent();
        }

        private UIElement RootVisualSwitch
        {
            get
            {
                UIElement visual = null;
                // A null CMD, which happens when the page has no cmd parameter, falls through to
                // the default branch like any unrecognised command.
                switch (CMD)
                {
                    case "score_ext":
                        visual = new ScoreExternal(ConversationGuid, SurveyId);
                        break;
                    case "list_ext":
                    // Both list commands build the same view with the same arguments.
                    case "srv_list_ext":
                        visual = new ListExternal(ConversationGuid, ReviewTypeSessions);
                        break;
                    default:
                        visual = new TextBlock() { Text = "The current request is unknown" };
                        break;
                }
                return visual;
            }
        }

        private string CMD
        {
            get
            {
                if (HtmlPage.Document.QueryString.ContainsKey("cmd"))
                {
                    return StringFunctions.GetLowerTrimmedString(HtmlPage.Document.QueryString["cmd"]);
                }
                return null;
            }
        }

        private Guid ConversationGuid
        {
            get
            {
                // The value must be in a format the Guid constructor accepts, such as 32 hex
                // digits with or without hyphens.
                return new Guid(StringFunctions.GetLowerTrimmedString(HtmlPage.Document.QueryString["cnv_guid"]));
            }
        }

        private int SurveyId
        {
            get
            {
                return int.Parse(StringFunctions.GetLowerTrimmedString(HtmlPage.Document.QueryString["srv_id"]));
            }
        }

        private SurveyInfo.eReviewType? ReviewTypeSessions
        {
            get
            {
                // A missing parameter and an unparseable value both yield null, so ListExternal
                // receives no review type in either case.
                if (HtmlPage.Document.QueryString.ContainsKey("review_type_sessions"))
                {
                    var rt_str = StringFunctions.GetLowerTrimmedString(HtmlPage.Document.QueryString["review_type_sessions"]);
                    var rt     = SurveyInfo.eReviewType.None;
                    // Parsing ignores case, and a numeric string such as "5" also succeeds even
                    // when no member has that value.
                    if (Enum.TryParse(rt_str, true, out rt)) {
                        return rt;
                    }
                }
                return null;
            }
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Main.Init(e);
            // Init gets the startup arguments before any view is constructed.
            this.RootVisual = RootVisualSwitch;
        }


        private void Application_Exit(object sender, EventArgs e)
        {
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // With a debugger attached the exception stays unhandled so the debugger can break on
            // it.
            if (!Debugger.IsAttached)
            {
                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                e.Handled = true;
                // BeginInvoke queues the report to run later on the dispatcher rather than inside
                // the exception event.
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Backslashes are doubled, double quotes become single quotes and line breaks become
                // a literal \n so the message stays one valid JavaScript string literal inside the
                // Eval call below.
                errMsg = errMsg.Replace(@"\", @"\\").Replace('"', '\'').Replace("\r\n", @"\n").Replace("\n", @"\n");

                // Any failure while building or evaluating the script is caught below, so
                // reporting cannot raise a second unhandled exception.
                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
