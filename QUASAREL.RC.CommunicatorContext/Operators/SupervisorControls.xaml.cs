/*
 * Supervisor-side conversation panel that sends monitor, whisper and barge-in requests, starts an
 * agent score survey and shows the participant list. Its hold and resume buttons are handed to the
 * base Controls class through the overridden properties. The three monitoring clicks all go
 * through HandleButtonClicked, each with its own ButtonType. UpdateInfo, given fresh conversation
 * info, disables only the button for the monitoring mode already active. A survey request from the
 * embedded customer-survey control is re-raised as this control's own RequestCustomerSurvey event.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using QUASAREL.RC.CC.CH;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using QUASAREL.RC.CommunicatorContext.Common;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Participant;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation;

namespace QUASAREL.RC.CommunicatorContext.Operators
{
    public partial class SupervisorControls : Controls
    {
        /// <summary>
        /// Raised with the embedded survey control as sender and its original arguments passed
        /// through unchanged.
        /// </summary>
        public event EventHandler<CustomerSurvey.RequestCustomerSurveyArgs> RequestCustomerSurvey;

        public SupervisorControls()
        {
            InitializeComponent();

            // Survey wiring is skipped in the designer, so design-time instances never forward
            // survey requests.
            if (!System.ComponentModel.DesignerProperties.IsInDesignTool)
            {
                UpdateUI();

                // Register data bindings.
                controlCustomerSurvey.RequestCustomerSurvey += new EventHandler<CustomerSurvey.RequestCustomerSurveyArgs>(controlCustomerSurvey_RequestCustomerSurvey);
            }
        }

        #region Protected methods

        /// <summary>
        /// Lets the shared base logic reach this layout's hold button; ButtonResume below does the
        /// same for resume.
        /// </summary>
        protected override Button ButtonHold
        {
            get
            {
                return this.buttonHold;
            }
        }

        protected override Button ButtonResume
        {
            get
            {
                return this.buttonResume;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The base update runs first. Each monitoring button is then disabled only when Monitoring
        /// equals its own status. For example, during SupervisorWhispering the Whisper button is
        /// off while Monitor and Barge In stay enabled, so the supervisor can switch modes.
        /// </summary>
        public override void UpdateInfo(Info conversationInfo)
        {
            base.UpdateInfo(conversationInfo);

            // Enable / disable the buttons acording to conversationInfo.Monitoring.
            // Monitor is disabled while already listening.
            buttonMonitor.IsEnabled = (Info.MonitoringStatus.SupervisorListening != conversationInfo.Monitoring);
            buttonWhisper.IsEnabled = (Info.MonitoringStatus.SupervisorWhispering != conversationInfo.Monitoring);
            buttonBargeIn.IsEnabled = (Info.MonitoringStatus.SupervisorBargedIn != conversationInfo.Monitoring);
        }

        private void UpdateUI()
        {
        }

        /// <summary>
        /// The list is bound directly as the grid's source, so assigning a new list replaces every
        /// row shown.
        /// </summary>
        public void LoadParticipants(StatusList statusList)
        {
            // NOTE: It's intented that we also include status of current client also,
            // so that it's easier to access, such as Hold, Resume, enable or disable some buttons.
            this.dataGridParticipants.ItemsSource = statusList;
        }

        #endregion

        #region Event handlers - buttons

        private void buttonMonitor_Click(object sender, RoutedEventArgs e)
        {
            // Requirement 5.16 (“Monitor” - Start Monitoring)
            HandleButtonClicked(sender, new ButtonsEventArgs(ButtonType.Monitor));
        }

        private void buttonWhisper_Click(object sender, RoutedEventArgs e)
        {
            // Requirement 5.17 (“Whisper”)
            HandleButtonClicked(sender, new ButtonsEventArgs(ButtonType.Whisper));
        }

        private void buttonBargeIn_Click(object sender, RoutedEventArgs e)
        {
            // Requirement 5.18 (“Barge In”)
            HandleButtonClicked(sender, new ButtonsEventArgs(ButtonType.BargeIn));
        }

        private void dataGridParticipants_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // It's intentionally left blank.
        }

        private void buttonScore_Click(object sender, RoutedEventArgs e)
        {
            // Starts the agent-review survey list for this control's ConversationGuid.
            Functions.StartSurveyListExternal(this.ConversationGuid, SurveyInfo.eReviewType.Agent);
        }

        private void controlCustomerSurvey_RequestCustomerSurvey(object sender, CustomerSurvey.RequestCustomerSurveyArgs e)
        {
            // With no subscribers, the request is silently dropped.
            if (null != RequestCustomerSurvey)
            {
                RequestCustomerSurvey(sender, e);
            }
        }

        #endregion
    }
}
