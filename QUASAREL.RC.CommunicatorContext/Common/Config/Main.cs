/*
 * Reads the Silverlight init parameters once at startup into static settings that other code reads
 * for tracing, questionnaire display and building survey URLs.
 */
using System;
using System.Linq;
using System.Windows;

namespace QUASAREL.RC.CommunicatorContext.Common.Config
{
	public static class Main
	{
		public static bool Tracing { get; private set; }
		public static bool ShowQuestionnaire { get; private set; }

		public static string SurveyUrlScheme { get; private set; }
		public static string SurveyUrlHost { get; private set; }
		public static int? SurveyUrlPort { get; private set; }

		public static string RequestConversationHandoverForSurveyMessage { get; private set; }

		public static void Init(StartupEventArgs e)
		{
			// The comparison is case-insensitive, so "True" or "TRUE" enables tracing; a missing
			// key or any other text leaves it false.
			Tracing = e.InitParams.Keys.Contains("Tracing") ? "true" == e.InitParams["Tracing"].ToLower() : false;

			ShowQuestionnaire = true;
			if (e.InitParams.ContainsKey("ShowQuestionnaire"))
			{
				Boolean showQuestionnaire = true;
				// A value that fails Boolean.TryParse, such as "yes", keeps the default true.
				if (Boolean.TryParse(e.InitParams["ShowQuestionnaire"], out showQuestionnaire))
				{
					ShowQuestionnaire = showQuestionnaire;
				}
			}

			// SurveyUrlScheme, SurveyUrlHost and RequestConversationHandoverForSurveyMessage must
			// be present, since the dictionary indexer throws KeyNotFoundException on a missing
			// key.
			SurveyUrlScheme = e.InitParams["SurveyUrlScheme"];
			SurveyUrlHost = e.InitParams["SurveyUrlHost"];
			SurveyUrlPort = null;
			if (e.InitParams.ContainsKey("SurveyUrlPort"))
			{
				int port = 0;
				// A non-numeric port leaves SurveyUrlPort null, so Functions.SurveyFullUrl writes
				// no port.
				if (int.TryParse(e.InitParams["SurveyUrlPort"], out port))
				{
					SurveyUrlPort = port;
				}
			}

			RequestConversationHandoverForSurveyMessage = e.InitParams["RequestConversationHandoverForSurveyMessage"];
		}
	}
}
