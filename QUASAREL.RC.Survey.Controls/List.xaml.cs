/*
 * Lists the surveys a user can start and the survey sessions already saved, for either a
 * conversation or a document, and hands the chosen one to the caller. A constructor calls Init,
 * which subscribes to the four service completion events and stores the context. The Loaded event
 * then calls LoadSurveys, which opens the "saved" and "all" progress entries and sends two async
 * queries. Each completion handler closes its own entry and binds its grid. A row's report link,
 * and the session raised through OnOpenSurvey after the modal host closes, both use the same
 * conversation-or-document context.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using QUASAREL.Common;
using Functions = QUASAREL.Common.Serialization.Functions;
using QUASAREL.Common.UI.Controls;
using NotificationDialog = QUASAREL.Common.UI.Controls.NotificationDialog;
using Config = QUASAREL.RC.Survey.Controls.Common.Config;
using QUASAREL.RC.Survey.Controls.Common;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using QUASAREL.RC.Survey.Controls.Utilities;
using QUASAREL.RC.CC.CH.Entities.Surveys.Sessions;

namespace QUASAREL.RC.Survey.Controls
{
	public partial class List : Control
	{
		// -----------------------------------------------------------------------

		#region Members

		// Events
		public delegate void OpenSurvey(SessionInfo session);
		/// <summary>
		/// Null until the host assigns it. StartSurvey_Click and OpenSurvey_Click raise it only
		/// when it is set and something is selected.
		/// </summary>
		public OpenSurvey OnOpenSurvey = null;

		// Internal variables.
		private Guid?						m_conversationGuid = null;							// Conversation guid to relate all surveys to.
		private string						m_documentId = null;								// Document identifier.
		private ModalDialogHost				m_hostModalParent = null;							// Parent modal window.
		/// <summary>
		/// Null is passed to the session queries as a null int, which leaves the review type unset.
		/// </summary>
		private SurveyInfo.eReviewType?		m_reviewTypeSessions = null;						// Type of reviews to load, for existing survey sessions.

		#endregion

		// -----------------------------------------------------------------------

		#region Public Properties

		public Guid? ConversationGuid
		{
			get { return m_conversationGuid; }
			private set { m_conversationGuid = value; }
		}

		public string DocumentId
		{
			get { return m_documentId; }
			private set { m_documentId = value; }
		}

		#endregion

		// -----------------------------------------------------------------------

		#region Constructor And Inits

		public List()
		{
			InitializeComponent();

			ConstructorNotAllowed();
		}

		// The user wants to launch a survey related to a conversation.
		public List(ModalDialogHost modalHostParent, Guid? conversationGuid, SurveyInfo.eReviewType? reviewTypeSessions)
		{
			InitializeComponent();

			// The document id is passed as null, so LoadSurveys and the report link take the
			// conversation branch when conversationGuid has a value.
			Init(modalHostParent, conversationGuid, null, reviewTypeSessions);
		}

		// The user wants to launch a survey related to a document item.
		public List(ModalDialogHost modalHostParent, string documentId, SurveyInfo.eReviewType? reviewTypeSessions)
		{
			InitializeComponent();

			// The conversation guid is passed as null, so the document branches are used when
			// documentId is non-null.
			Init(modalHostParent, null, documentId, reviewTypeSessions);
		}

		/// <summary>
		/// In design mode this returns before storing anything, so m_hostModalParent stays null and
		/// no service events are subscribed.
		/// </summary>
		private void Init(ModalDialogHost modalHostParent, Guid? conversationGuid, string documentId, SurveyInfo.eReviewType? reviewTypeSessions)
		{
			// Do not initialize within Visual Studio in design mode.
			if (System.ComponentModel.DesignerProperties.IsInDesignTool)
				return;

			// All four handlers are attached whatever the context is. Only the pair whose async
			// calls LoadSurveys actually sends will fire.
			UtilitiesService.Survey_GetAllAvailableConversationSurveysForUserCompleted +=
				new EventHandler<Survey_GetAllAvailableConversationSurveysForUserCompletedEventArgs>(UtilitiesService_Survey_GetAllAvailableConversationSurveysForUserCompleted);

			UtilitiesService.Survey_GetAllConversationSurveySessionsCompleted +=
				new EventHandler<Survey_GetAllConversationSurveySessionsCompletedEventArgs>(UtilitiesService_Survey_GetAllConversationSurveySessionsCompleted);

			UtilitiesService.Survey_GetAllAvailableDocumentsSurveysForUserCompleted +=
				new EventHandler<Survey_GetAllAvailableDocumentsSurveysForUserCompletedEventArgs>(UtilitiesService_Survey_GetAllAvailableDocumentSurveysForUserCompleted);

			UtilitiesService.Survey_GetAllDocumentSurveySessionsCompleted +=
				new EventHandler<Survey_GetAllDocumentSurveySessionsCompletedEventArgs>(UtilitiesService_Survey_GetAllDocumentSurveySessionsCompleted);

			m_hostModalParent = modalHostParent;

			ConversationGuid = conversationGuid;
			DocumentId = documentId;

			m_reviewTypeSessions = reviewTypeSessions;
		}

		#endregion

		// -----------------------------------------------------------------------

		#region Private Load Functions

		private void LoadData()
		{
			LoadSurveys();
		}

		private void LoadSurveys()
		{
			// Both progress entries are opened before the branch. Each one must later be completed
			// exactly once, either by its completion handler or by the else branch below.
			NotificationDialog.ProgressDialog.InProgress(
				"saved",
				"Loading saved Surveys for Conversation");

			NotificationDialog.ProgressDialog.InProgress(
				"all",
				"Loading Surveys");

			// Load by conversation.
			if (ConversationGuid != null)
			{
				// The conversation guid is checked before the document id, so it wins if both are
				// set. The completion for this call closes "all", and the sessions call below
				// closes "saved".
				UtilitiesService.Survey_GetAllAvailableConversationSurveysForUserAsync((Guid)ConversationGuid, 0);

				UtilitiesService.Survey_GetAllConversationSurveySessionsAsync((Guid)ConversationGuid,
					m_reviewTypeSessions == null ? (int?)null : (int)m_reviewTypeSessions);
			}
			// Load by document.
			else if (DocumentId != null)
			{
				UtilitiesService.Survey_GetAllAvailableDocumentsSurveysForUserAsync(
					DocumentId, 0);

				UtilitiesService.Survey_GetAllDocumentSurveySessionsAsync(DocumentId,
					m_reviewTypeSessions == null ? (int?)null : (int)m_reviewTypeSessions);
			}
			// Nothing to load: both entries are completed here, as no call will complete them.
			else
			{
				NotificationDialog.ProgressDialog.Completed("saved");
				NotificationDialog.ProgressDialog.Completed("all");
			}
		}

		private void UtilitiesService_Survey_GetAllAvailableConversationSurveysForUserCompleted(object sender, Survey_GetAllAvailableConversationSurveysForUserCompletedEventArgs e)
		{
			// The entry is completed before the error check, so a failed call still clears its
			// progress entry.
			NotificationDialog.ProgressDialog.Completed("all");

			try
			{
				// Rethrowing routes the service error into the same catch as a deserialization
				// failure, so the user sees one message for both.
				if (e.Error != null)
					throw e.Error;

				// The result's string form is deserialized into an array. That array replaces the
				// grid's ItemsSource outright rather than being merged with earlier rows.
				SurveyInfo[] surveys = Functions.Deserialize<SurveyInfo[]>(e.Result.ToString());

				dataGridSurveys.ItemsSource = surveys;
			}
			catch (Exception ex)
			{
				ShowErrorMessage("Failed to retrieve data.", ex);
			}
		}

		private void UtilitiesService_Survey_GetAllConversationSurveySessionsCompleted(object sender, Survey_GetAllConversationSurveySessionsCompletedEventArgs e)
		{
			// The handler closes "saved", which matches the sessions query sent in LoadSurveys.
			NotificationDialog.ProgressDialog.Completed("saved");

			try
			{
				if (e.Error != null)
					throw e.Error;

				SessionInfo[] sessions = Functions.Deserialize<SessionInfo[]>(e.Result.ToString());

				dataGridSurveySessions.ItemsSource = sessions;
			}
			catch (Exception ex)
			{
				ShowErrorMessage("Failed to retrieve data.", ex);
			}
		}

		private void UtilitiesService_Survey_GetAllAvailableDocumentSurveysForUserCompleted(object sender, Survey_GetAllAvailableDocumentsSurveysForUserCompletedEventArgs e)
		{
			// The document variant mirrors the conversation handler. It closes "all" and fills the
			// same surveys grid.
			NotificationDialog.ProgressDialog.Completed("all");

			try
			{
				if (e.Error != null)
					throw e.Error;

				SurveyInfo[] surveys = Functions.Deserialize<SurveyInfo[]>(e.Result.ToString());

				dataGridSurveys.ItemsSource = surveys;
			}
			catch (Exception ex)
			{
				ShowErrorMessage("Failed to retrieve data.", ex);
			}
		}

		private void UtilitiesService_Survey_GetAllDocumentSurveySessionsCompleted(object sender, Survey_GetAllDocumentSurveySessionsCompletedEventArgs e)
		{
			// The handler closes "saved" and fills the same sessions grid as the conversation
			// variant.
			NotificationDialog.ProgressDialog.Completed("saved");

			try
			{
				if (e.Error != null)
					throw e.Error;

				SessionInfo[] sessions = Functions.Deserialize<SessionInfo[]>(e.Result.ToString());

				dataGridSurveySessions.ItemsSource = sessions;
			}
			catch (Exception ex)
			{
				ShowErrorMessage("Failed to retrieve data.", ex);
			}
		}

		#endregion

		// -----------------------------------------------------------------------

		#region Locals Events

		private void Control_Loaded(object sender, RoutedEventArgs e)
		{
			// This matches the design-mode guard in Init. Without it, LoadSurveys would run with
			// no handlers subscribed.
			if (System.ComponentModel.DesignerProperties.IsInDesignTool)
				return;

			LoadData();
		}

		#endregion

		// -----------------------------------------------------------------------

		#region View Events

		private void dataGridSurveySessions_LoadingRow(object sender, DataGridRowEventArgs e)
		{
			// Rows without a session are skipped, and no report link is set for them.
			SessionInfo session = (SessionInfo)e.Row.DataContext;
			if (session == null)
				return;

			// Get the conversation report link and set it up.
			HyperlinkButton linkReport = dataGridSurveySessions.Columns[4].GetCellContent(e.Row) as HyperlinkButton;

			if (linkReport != null)
			{
				// The precedence is the same as in LoadSurveys: the conversation report is built
				// whenever a conversation guid exists. The document id goes into its URL
				// unchanged. If neither is set, NavigateUri is left as it was.
				if (ConversationGuid != null)
				{
					// The conversation guid is passed through Strip before going into the report
					// URL; session.Survey.ID must have a value or this throws.
					linkReport.NavigateUri = new Uri(Main.GetReportViewURL(Config.Reports.SurveyConversationReportName,
						new string[] { "conversationGUID", "surveyID" },
						new string[] { QUASAREL.Common.Functions.Guid.Strip((Guid)ConversationGuid), session.Survey.ID.Value.ToString() }));
				}
				else if (DocumentId != null)
				{
					linkReport.NavigateUri = new Uri(Main.GetReportViewURL(Config.Reports.SurveyDocumentReportName,
						new string[] { "documentId", "surveyID" },
						new string[] { DocumentId, session.Survey.ID.Value.ToString() }));
				}
			}
		}

		private void StartSurvey_Click(object sender, RoutedEventArgs e)
		{
			// The dialog closes before the selection is read and whether or not anything is
			// selected. m_hostModalParent must have been set by Init.
			m_hostModalParent.Close(ModalDialogHost.ClosedReason.Ok);

			SurveyInfo survey = (SurveyInfo)dataGridSurveys.SelectedItem;

			// A fresh session holds only the selected survey and is marked editable. It is raised
			// only when a survey is selected and a handler is attached.
			SessionInfo sessionStart = new SessionInfo();
			sessionStart.Survey = survey;
			sessionStart.ReadOnly = false;

			if ((survey != null) && (OnOpenSurvey != null))
				OnOpenSurvey(sessionStart);
		}

		private void OpenSurvey_Click(object sender, RoutedEventArgs e)
		{
			m_hostModalParent.Close(ModalDialogHost.ClosedReason.Ok);

			// The selected existing session object is reused as it is. Setting ReadOnly to false
			// on it means the survey opens for editing, even if the session was read-only before.
			SessionInfo session = (SessionInfo)dataGridSurveySessions.SelectedItem;
			if (session != null)
				session.ReadOnly = false;

			// If nothing is selected, the dialog has still closed but no event is raised.
			if ((session != null) && (OnOpenSurvey != null))
				OnOpenSurvey(session);
		}

		#endregion
	}
}
