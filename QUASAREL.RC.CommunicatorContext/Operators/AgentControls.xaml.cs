/*
 * An operator toolbar control built on the shared Controls base. It hands its hold and resume
 * buttons to the base class, shows the customer's number, and shows an inline message strip that
 * can also play a beep. The constructor clears the message and hides the questionnaire row when
 * configuration turns it off. At design time it stops after InitializeComponent, so the designer
 * never reads configuration.
 */
using QUASAREL.Common;
using QUASAREL.Common.UI.Controls.NotificationDialog;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Context;
using QUASAREL.RC.CommunicatorContext.Common.Pages.Controls;
using System;
using System.ComponentModel;
using QUASAREL.RC.CommunicatorContext.ServiceReference;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;

namespace QUASAREL.RC.CommunicatorContext.Operators
{
    public partial class AgentControls : Controls
    {
        public AgentControls()
        {
            this.InitializeComponent();

            if (DesignerProperties.IsInDesignTool) return;

            // Clears the inline text at start-up; the border's visibility then depends on whether
            // the trimmed text passes Verify.String.
            this.ShowInlineMessage(null);
            // The label and its control are collapsed together, so the hidden questionnaire row
            // takes no layout space.
            if (!Common.Config.Main.ShowQuestionnaire)
            {
                this.labelQuestionnaire.Visibility = System.Windows.Visibility.Collapsed;
                this.controlQuestionnaire.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Hands the XAML hold button to the base class through this override.
        /// </summary>
        protected override Button ButtonHold { get { return this.buttonHold; } }

        // The button for resuming a call which is on hold.
        protected override Button ButtonResume { get { return this.buttonResume; } }

        // Shows the customer's telephone number.
        public void LoadData(string telephone)
        {
            // When the number fails Verify.String the label keeps its previous content, so an
            // empty value never blanks it.
            if (Verify.String(telephone))
                this.labelCustomer.Content = telephone;
        }
        
        // Open phone call UI.
        private void OpenPhoneCall(string phone)
        {
            string url = "http://203.0.113.2:8888/phonecall.aspx?phoneNr={0}";
            url = string.Format(url, phone);
            HtmlPage.Window.Navigate(new Uri(url), "__blank", "fullscreen=no,status=yes,toolbar=no,location=no,menubar=no,directories=no,resizable=yes,scrollbars=yes");
        }

        private void buttonCardDataProtection_Click(object sender, RoutedEventArgs e)
        {
            // Passes the click to the base handling with RecorderPause as the button type, so this
            // button is reported as a recorder pause.
            this.HandleButtonClicked(sender, new ButtonsEventArgs(ButtonType.RecorderPause));
        }

        /// <summary>
        /// Shows an inline message 
        /// </summary>
        public void ShowInlineMessage(string message, bool beep = false, int? beepCount = default(int?), bool showPopupMessage = false)
        {
            // The message is trimmed before it is shown and checked, so the visibility test works
            // on the trimmed text.
            message = QUASAREL.Common.Functions.String.GetTrimmedString(message);

            this.textBlockInlineMessage.Text = message;
            this.borderInlineMessage.Visibility = (Verify.String(message)) ? Visibility.Visible : Visibility.Collapsed;

            // Returning here means a beep request is ignored whenever the message is hidden, so
            // sound never plays without visible text.
            if (this.borderInlineMessage.Visibility != Visibility.Visible) return;

            // The beep is read from the resource cache on each call. beepCount is passed through
            // as given, and the message goes to the player only when showPopupMessage is true;
            // otherwise null is passed.
            if(beep)
                this.controlPlaySound.Play(QUASAREL.RC.CommunicatorContext.Resources.Caching.GetByteData("sound_beep_24_mp3"), beepCount, showPopupMessage ? message : null);
        }

        /// <summary>
        /// Only forwards to the base handler; no extra load work is done here.
        /// </summary>
        protected override void OnLoaded(object sender, RoutedEventArgs e)
        {
            base.OnLoaded(sender, e);
        }
    }
}
