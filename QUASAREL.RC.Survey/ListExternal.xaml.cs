/*
 * Page control for one conversation that, once loaded, shows a modal dialog containing the survey
 * List control for that conversation. When a session is chosen in the list, its survey is opened
 * in a separate browser window through Functions.StartSurveyExternal, keyed by this page's
 * conversation.
 */
namespace QUASAREL.RC.Survey
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using QUASAREL.Common;
    using QUASAREL.Common.UI.Controls;
    using QUASAREL.RC.Survey.Common;
    using QUASAREL.RC.Survey.Controls;
    using QUASAREL.RC.CC.CH.Entities.Surveys;
    using QUASAREL.RC.CC.CH.Entities.Surveys.Sessions;

    /// <summary>
    /// display list of list to allow to start new surver or to review data from agent console
    /// </summary>
    public partial class ListExternal : Controls.Common.Pages.Controls.Control
    {
        /// <summary>
        /// This constructor only builds the XAML and calls base.ConstructorNotAllowed; the other
        /// constructor is the one that sets ConversationGuid and the review type.
        /// </summary>
        public ListExternal()
        {
            this.InitializeComponent();
            base.ConstructorNotAllowed();
        }

        public ListExternal(Guid conversationGuid, SurveyInfo.eReviewType? reviewTypeSessions)
        {
            // The Guid is checked before any UI is built, so a bad value fails before the control
            // exists.
            Verify.Guid(conversationGuid, "conversationGuid");
            this.InitializeComponent();
            this.ConversationGuid = conversationGuid;
            this.reviewTypeSessions = reviewTypeSessions;
        }

        /// <summary>
        /// Control - Loaded
        /// </summary>
        private void Control_Loaded(object sender, RoutedEventArgs e)
        {
            this.LoadData();
        }

        /// <summary>
        /// Conversation ID
        /// </summary>
        public Guid ConversationGuid { get; private set; }
        /// <summary>
        /// Null is a valid value and is passed to the List unchanged.
        /// </summary>
        SurveyInfo.eReviewType? reviewTypeSessions = null;

        /// <summary>
        /// Survey Object
        /// </summary>
        public SurveyInfo SurveyObj { get; private set; }

        /// <summary>
        /// Get Data
        /// </summary>
        void LoadData()
        {
            // The OK button is hidden, so the dialog's only interaction comes from the hosted
            // list.
            ModalDialogHost modalDialog = new ModalDialogHost();
            modalDialog.ButtonOKVisible = false;
            QUASAREL.RC.Survey.Controls.List list = new QUASAREL.RC.Survey.Controls.List(modalDialog, this.ConversationGuid, reviewTypeSessions);
            // The callback is wired before the dialog is shown, so no selection can happen without
            // it.
            list.OnOpenSurvey = OpenSurvey;
            modalDialog.HostedContent = list;
            modalDialog.Show(null);
        }

        /// <summary>
        /// Only the chosen session's survey ID is used, together with this page's conversation; the
        /// rest of the session is ignored.
        /// </summary>
        void OpenSurvey(SessionInfo sessionInfo)
        {
            Functions.StartSurveyExternal(ConversationGuid, sessionInfo.Survey.ID.Value);
        }

    }
}
