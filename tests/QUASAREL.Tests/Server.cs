using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using SilverlightHost;

namespace QUASAREL.Tests
{
    /// <summary>The web services stand-in on a free port of this machine, for the whole test run.</summary>
    public static class Server
    {
        static readonly Lazy<string> url = new Lazy<string>(() =>
        {
            WebApplication app = WebProxy.Program.Build(new[] { "--urls", "http://127.0.0.1:0" }, Path.Combine(AppContext.BaseDirectory, "Data.xml"));
            app.StartAsync().Wait();
            return app.Urls.First();
        });

        public const string SurveyInit = "ReportsServerURL=http://127.0.0.1/reports,ReportsLocalPath=Surveys,SurveyConversationReportName=ConversationSurvey,SurveyDocumentReportName=DocumentSurvey";

        public static string Url { get { return url.Value; } }

        /// <summary>Starts an app in the host as the browser does, from the page URL with its query.</summary>
        public static Host Start(string app, string query, string init)
        {
            return new Host(app, Url + "/index.aspx?" + query, Host.ParseInit(init));
        }

        public static Host StartSurvey(string query) { return Start("QUASAREL.RC.Survey", query, SurveyInit); }
    }
}
