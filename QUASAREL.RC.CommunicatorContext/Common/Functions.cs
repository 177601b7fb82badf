/*
 * Shared helpers for the Silverlight client. They build host and survey base URLs from the plugin
 * source and Config.Main, and open survey pages in new browser windows. They also show error and
 * success message boxes, read the signed-in Lync user's display name and describe durations in
 * words.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Browser;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using QUASAREL.Common;

namespace QUASAREL.RC.CommunicatorContext.Common
{
	// Functions
	public static class Functions
	{
		public const int LyncConversationKeepAliveMillisecondsInterval = 1000;

		/// <summary>
		/// Pause used by Control.SleepBetweenRepetitiveAsyncCalls between repeated asynchronous
		/// calls.
		/// </summary>
		public const int MillisecondsBetweenRepetitiveAsyncCalls = 30;

		public static string HostFullUrl
		{
			get
			{
				StringBuilder url = new StringBuilder();

				url.AppendFormat("{0}://{1}:{2}",
					Application.Current.Host.Source.Scheme,
					Application.Current.Host.Source.Host,
					Application.Current.Host.Source.Port);

				return url.ToString();
			}
		}

		public static string SurveyFullUrl
		{
			get
			{
				StringBuilder url = new StringBuilder();

				url.AppendFormat("{0}://{1}{2}",
					CommunicatorContext.Common.Config.Main.SurveyUrlScheme,
					CommunicatorContext.Common.Config.Main.SurveyUrlHost,
					CommunicatorContext.Common.Config.Main.SurveyUrlPort.HasValue ? string.Format(":{0}", CommunicatorContext.Common.Config.Main.SurveyUrlPort.Value) : "");

				return url.ToString();
			}
		}

		public static void StartSurveyExternal(Guid conversationGuid, int surveyId)
		{
			StringBuilder url = new StringBuilder();
			// The result looks like
			// {SurveyFullUrl}/index.aspx?cmd=score_ext&cnv_guid={guid}&srv_id={surveyId}, with the
			// Guid in its default hyphenated form.
			url.AppendFormat("{0}/index.aspx?cmd=score_ext&cnv_guid={1}&srv_id={2}",
				SurveyFullUrl,
				conversationGuid,
				surveyId);

			HtmlPage.Window.Navigate(new Uri(url.ToString()), "_blank", "fullscreen=no,status=yes,toolbar=no,location=yes,menubar=no,directories=no,resizable=yes,scrollbars=yes");
		}

		public static void StartSurveyListExternal(Guid conversationGuid, Nullable<QUASAREL.RC.CC.CH.Entities.Surveys.SurveyInfo.eReviewType> reviewTypeSessions)
		{
			StringBuilder url = new StringBuilder();
			url.AppendFormat("{0}/index.aspx?cmd=list_ext&cnv_guid={1}",
				SurveyFullUrl,
				conversationGuid);

			// review_type_sessions is added only when a review type is given, written as the enum
			// member name.
			if (reviewTypeSessions != null)
			{
				url.AppendFormat("&review_type_sessions={0}", reviewTypeSessions.Value.ToString());
			}

			HtmlPage.Window.Navigate(new Uri(url.ToString()), "__blank", "fullscreen=no,status=yes,toolbar=no,location=yes,menubar=no,directories=no,resizable=yes,scrollbars=yes");
		}

		public static void ShowErrorMessage(string error)
		{
			ShowErrorMessage(error, null);
		}

		public static void ShowErrorMessage(string error, Exception ex)
		{
			var message = new StringBuilder();

			message.Append(error);

			string exceptionMessage = null;
			// Exception details are added only when Verify.String accepts the message or the stack
			// trace; otherwise the box shows just the error text.
			if (null != ex) 
			{
				var sbEx = new StringBuilder();

				if (Verify.String(ex.Message))
					sbEx.AppendFormat("Message: {0}", ex.Message);

				if (Verify.String(ex.StackTrace))
				{
					if (sbEx.Length > 0)
					{
						sbEx.AppendLine();
						sbEx.AppendLine();
					}

					sbEx.AppendFormat("StackTrace:{0}{1}", Environment.NewLine, ex.StackTrace);
				}

				exceptionMessage = sbEx.ToString();
			}

			if (Verify.String(exceptionMessage))
			{
				// Example: error "Save failed" with message "Timeout" and no stack trace gives
				// "Save failed", a blank line, "EXCEPTION", then "Message: Timeout".
				message.AppendFormat("{0}{0}EXCEPTION{0}{1}", Environment.NewLine, exceptionMessage);
			}

			MessageBox.Show(message.ToString(), "Error", MessageBoxButton.OK);
		}

		public static void ShowSuccessMessage(string message)
		{
			MessageBox.Show(message, "Operation completed", MessageBoxButton.OK);
		}

		public static string GetCurrentPresenceName(Conversation lyncConversation)
		{
			// should be always the supervisor
			LyncClient client = LyncClient.GetClient();
			object presenceName = client.Self.Contact.GetContactInformation(ContactInformationType.DisplayName);
			// Falls back to "Supervisor" when Lync returns no display name for the signed-in user.
			return null != presenceName ? presenceName.ToString() : "Supervisor";
		}


		/// <summary>
		/// Joins the non-zero days, hours, minutes and seconds with commas, using singular or
		/// plural units. For example, 3661 gives "1 hour, 1 minute, 1 second" and 86400 gives "1
		/// day".
		/// </summary>
		public static string TimeSpanDescription(long seconds)
		{
			TimeSpan ts = TimeSpan.FromSeconds(seconds);
			StringBuilder tsDescription = new StringBuilder();
			if (ts.Days > 0)
			{
				tsDescription.AppendFormat("{0} {1}", ts.Days, ts.Days != 1 ? "days" : "day");
			}
			if (ts.Hours > 0)
			{
				if (tsDescription.Length > 0)
				{
					tsDescription.Append(", ");
				}
				tsDescription.AppendFormat("{0} {1}", ts.Hours, ts.Hours != 1 ? "hours" : "hour");
			}
			if (ts.Minutes > 0)
			{
				if (tsDescription.Length > 0)
				{
					tsDescription.Append(", ");
				}
				tsDescription.AppendFormat("{0} {1}", ts.Minutes, ts.Minutes != 1 ? "minutes" : "minute");
			}
			// Seconds are written when non-zero or when nothing else was, so 0 gives "0 seconds".
			// Negative input has no positive parts, so -90 gives "-30 seconds".
			if (tsDescription.Length == 0 || ts.Seconds > 0)
			{
				if (tsDescription.Length > 0)
				{
					tsDescription.Append(", ");
				}
				tsDescription.AppendFormat("{0} {1}", ts.Seconds, ts.Seconds != 1 ? "seconds" : "second");
			}
			return tsDescription.ToString();
		}

		public enum OperatorType { NotSet, Agent, Supervisor };
	}
}
