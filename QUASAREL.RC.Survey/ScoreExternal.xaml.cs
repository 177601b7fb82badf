/*
 * Scoring page for one survey on one conversation. When the page loads it requests the survey by
 * ID from the utilities service and shows a progress dialog. The completion handler deserializes
 * the result and hosts a Survey control in the scroll viewer, where that control's average-change
 * events update the score label. Saving or cancelling clears the survey and closes the browser
 * window, so each page instance scores one survey once.
 */
namespace QUASAREL.RC.Survey
{
    using System;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Media;
    using QUASAREL.Common;
    using QUASAREL.Common.UI.Controls;
    using NotificationDialog = QUASAREL.Common.UI.Controls.NotificationDialog;
    using Serialization = QUASAREL.Common.Serialization;
    using QUASAREL.RC.CC.CH.Entities.Surveys;
    using QUASAREL.RC.Survey.Common;
    using QUASAREL.RC.Survey.Controls;
    using QUASAREL.RC.Survey.Controls.Common.Pages.Controls;

    public partial class ScoreExternal : Controls.Common.Pages.Controls.Control
    {

        /// <summary>
        /// This constructor only builds the XAML and calls base.ConstructorNotAllowed; the
        /// parameterised constructor sets the IDs and the service handler.
        /// </summary>
        public ScoreExternal()
        {
            
            this.InitializeComponent();
            base.ConstructorNotAllowed();
        }

        public ScoreExternal(Guid conversationGuid, int surveyId)
        {
            Verify.Guid(conversationGuid, "conversationGuid");
            // Zero and negative survey IDs are rejected before any service wiring.
            Verify.PositiveNumber(surveyId, "surveyId");
            
            // The handler is subscribed here, once per instance and before Loaded triggers the
            // request, so the completion always finds it.
            this.UtilitiesService.Survey_GetByIdCompleted += new EventHandler<Controls.Utilities.Survey_GetByIdCompletedEventArgs>(UtilitiesService_Survey_GetByIdCompleted);
            this.InitializeComponent();
            this.ConversationGuid = conversationGuid;
            this.SurveyId = surveyId;
            // The label stays empty until the hosted survey reports its first average.
            this.labelScoring.Text = "";
        }

        /// <summary>
        /// Conversation ID
        /// </summary>
        public Guid ConversationGuid { get; private set; }

        /// <summary>
        /// Survey ID
        /// </summary>
        public int SurveyId { get; private set; }

        /// <summary>
        /// Get Data
        /// </summary>
        void LoadData()
        {
            // This progress dialog is closed at the very start of the completion handler, on both
            // the error and the success paths.
            NotificationDialog.ProgressDialog.InProgress(this, "Loading Survey");
            this.UtilitiesService.Survey_GetByIdAsync(this.SurveyId);
        }

        /// <summary>
        /// Hide survey
        /// </summary>
        void HideSurvey()
        {
            // Clearing the children removes any earlier Survey control, so at most one is ever
            // hosted.
            this.dockPanelSurvey.Children.Clear();
            this.scrollViewerSurvey.Visibility = Visibility.Collapsed;
            this.gridScoring.Visibility = Visibility.Collapsed;
        }

        void OnAverageChange(double average)
        {
            this.gridScoring.Visibility = Visibility.Visible;
            // The "##.##" format rounds to two decimals with optional digits: 7.456 gives "7.46",
            // 0.5 gives ".5", and 0 gives an empty string.
            this.labelScoring.Text = average.ToString("##.##");
        }

        /// <summary>
        /// Open survey
        /// </summary>
        void OpenSurvey(SurveyInfo surveyObj)
        {

            // The panel is cleared and scrolled to the top before the new control is added, so a
            // new survey starts at its beginning.
            this.HideSurvey();
            this.scrollViewerSurvey.ScrollToVerticalOffset(0);
            QUASAREL.RC.Survey.Controls.Survey control = new QUASAREL.RC.Survey.Controls.Survey(surveyObj, this.ConversationGuid);
            control.OnAverageChange += this.OnAverageChange;
            control.HorizontalAlignment = HorizontalAlignment.Stretch;
            control.VerticalAlignment = VerticalAlignment.Top;
            // Save and cancel both end in closing the window, through SurveyCompleted and
            // SurveyCanceled.
            control.OnSaveCompleted = this.SurveyCompleted;
            control.OnCancel = SurveyCanceled;
            this.dockPanelSurvey.Children.Add(control);
            this.scrollViewerSurvey.Visibility = Visibility.Visible;
            this.gridScoring.Visibility = Visibility.Visible;
            // The label is blanked again after the scoring grid becomes visible, so no stale score
            // appears.
            this.labelScoring.Text = "";

        }

        /// <summary>
        /// Survey saved
        /// </summary>
        void SurveyCompleted(int surveySessionId)
        {
            this.HideSurvey();
            // MessageBox.Show blocks, so the window closes only after the user dismisses the
            // message.
            MessageBox.Show("Your score has been saved.", "Information", MessageBoxButton.OK);
            // Invokes the browser's window.close on the page hosting this control.
            HtmlPage.Window.Invoke("close");
        }


        private void SurveyCanceled()
        {
            this.HideSurvey();
            HtmlPage.Window.Invoke("close");
        }

        #region Services
        void UtilitiesService_Survey_GetByIdCompleted(object sender, Controls.Utilities.Survey_GetByIdCompletedEventArgs e)
        {
            NotificationDialog.ProgressDialog.Completed(this);

            // The service error is reported and nothing is shown; the progress dialog has already
            // been closed.
            if (null != e.Error)
            {
                this.ShowErrorMessage("Failed to get survey.", e.Error);
                return;
            }

            try
            {
                // The result is turned into a string and deserialized, and Verify.Reference
                // rejects a null object, so OpenSurvey never receives null.
                SurveyInfo surveyObj = Serialization.Functions.Deserialize<SurveyInfo>(e.Result.ToString());
                Verify.Reference(surveyObj, "surveyObj");

                this.OpenSurvey(surveyObj);
            }
            catch (Exception exc)
            {
                // The exception text is appended directly after the period, with no separator.
                this.ShowErrorMessage("Failed to get survey." + exc.Message);
            }
        }

        #endregion //Services

        /// <summary>
        /// Control - Loaded
        /// </summary>
        private void Control_Loaded(object sender, RoutedEventArgs e)
        {
            // Loading starts on Loaded rather than in the constructor, after the handler has been
            // wired.
            this.LoadData();
        }
    }
}
