/*
 * Lets the operator pick a hunt group to invite and shows a traffic-light status for that invite.
 * The constructor hides the three status images and requests all hunt groups. The reply fills the
 * combo box with a " - " entry followed by one invite entry per group. Choosing an entry passes it
 * to SelectionChanged and records the time when it has a SIP address. LoadConversationInfo then
 * compares the conversation's hunt group SIP with the chosen one and shows green, yellow or red.
 */
using QUASAREL.Common;
using QUASAREL.Common.Serialization;
using QUASAREL.Common.UI.Controls.NotificationDialog;
using QUASAREL.RC.CC.CH.Entities;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Context;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation;
using QUASAREL.RC.CommunicatorContext.Common.Pages.Controls;
using QUASAREL.RC.CommunicatorContext.ServiceReference;
using System;
using System.Windows;
using System.Windows.Controls;

namespace QUASAREL.RC.CommunicatorContext.Operators
{
    public partial class HuntGroupInvite : QUASAREL.RC.CommunicatorContext.Common.Pages.Controls.Control
    {
        public delegate void SelectionChangedDelegate(CC.Messages.Communicator.Lync.Context.HuntGroupInvite inviteMessage);
        public SelectionChangedDelegate SelectionChanged;
        /// <summary>
        /// Set when an entry whose Sip passes Verify.String is chosen and cleared otherwise; while
        /// null, LoadConversationInfo hides all three status images.
        /// </summary>
        DateTime? lastInviteTime = null;

        public HuntGroupInvite()
        {
            InitializeComponent();
            this.imageR.Visibility = Visibility.Collapsed;
            this.imageG.Visibility = Visibility.Collapsed;
            this.imageY.Visibility = Visibility.Collapsed;

            if (System.ComponentModel.DesignerProperties.IsInDesignTool) return;

            // Unlike the other pickers, loading starts in the constructor rather than at Loaded,
            // so the request is sent once per instance.
            UtilitiesService.HuntGroups_GetAllCompleted += new EventHandler<HuntGroups_GetAllCompletedEventArgs>(UtilitiesService_HuntGroups_GetAllCompleted);
            this.LoadHuntGroups();
        }
        public void LoadConversationInfo(CC.Messages.Communicator.Lync.Conversation.Info convInfo)
        {
            if (!lastInviteTime.HasValue)
            {
                this.imageG.Visibility = Visibility.Collapsed;
                this.imageR.Visibility = Visibility.Collapsed;
                this.imageY.Visibility = Visibility.Collapsed;
                return;
            }

            // Green when the conversation already reports the same SIP as the chosen entry; this
            // check comes before the timing check.
            var huntGroup = this.comboBoxHuntGroups.SelectedItem as CC.Messages.Communicator.Lync.Context.HuntGroupInvite;
            if (huntGroup != null && huntGroup.Sip == convInfo.HuntGroupSip)
            {
                this.imageG.Visibility = Visibility.Visible;
                this.imageR.Visibility = Visibility.Collapsed;
                this.imageY.Visibility = Visibility.Collapsed;
                return;
            }
            
            // Yellow for the first 3 seconds after the choice, red after that. For example, with a
            // choice made at 10:00:00, an update at 10:00:02 shows yellow and one at 10:00:04
            // shows red.
            if (lastInviteTime.Value.AddSeconds(3) > DateTime.Now)
            {
                this.imageG.Visibility = Visibility.Collapsed;
                this.imageR.Visibility = Visibility.Collapsed;
                this.imageY.Visibility = Visibility.Visible;
            }
            else
            {
                this.imageG.Visibility = Visibility.Collapsed;
                this.imageR.Visibility = Visibility.Visible;
                this.imageY.Visibility = Visibility.Collapsed;
            }
        }

        private void Control_Loaded(object sender, RoutedEventArgs e)
        {
        }

        void UtilitiesService_HuntGroups_GetAllCompleted(object sender, HuntGroups_GetAllCompletedEventArgs e)
        {
            // Clears the indicator shown by LoadHuntGroups before any error check, so it also
            // closes on failure.
            ProgressDialog.Completed(this);

            if (null != e.Error)
            {
                QUASAREL.RC.CommunicatorContext.Common.Pages.Controls.Control.ShowErrorMessage("Failed to retrieve huntgroups.", e.Error);
                return;
            }

            if (null == e.Result) return;

            try
            {
                var huntGroups = QUASAREL.Common.Serialization.Functions.Deserialize<HuntGroup[]>(e.Result.ToString());
                // Entries are added to Items rather than bound through ItemsSource, so each
                // completed call appends to whatever the list already holds.
                this.comboBoxHuntGroups.Items.Add(new CC.Messages.Communicator.Lync.Context.HuntGroupInvite() { Name = " - ", Sip = "" });
                for (int i = 0; i < huntGroups.Length; i++)
                {
                    this.comboBoxHuntGroups.Items.Add(new CC.Messages.Communicator.Lync.Context.HuntGroupInvite() { Name = huntGroups[i].Name, Sip = huntGroups[i].Sip });
                }
            }
            catch (Exception x)
            {
                QUASAREL.RC.CommunicatorContext.Common.Pages.Controls.Control.ShowErrorMessage("Failed to retrieve data.", x);
            }
        }
        private void LoadHuntGroups()
        {
            ProgressDialog.InProgress(this, "Retrieving Hunt Groups");

            UtilitiesService.HuntGroups_GetAllAsync();
        }

        private void comboBoxHuntGroups_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no subscriber the handler returns before touching lastInviteTime, so the invite
            // status is left as it was.
            if (null == this.SelectionChanged) return;

            var item = this.comboBoxHuntGroups.SelectedItem as CC.Messages.Communicator.Lync.Context.HuntGroupInvite;

            if (null == item) return;

            // The subscriber is called first; the 3-second yellow window then starts at this
            // moment only when the entry's Sip passes Verify.String.
            this.SelectionChanged(item);
            if (Verify.String(item.Sip))
                lastInviteTime = DateTime.Now;
            else
                lastInviteTime = null;
        }
    }
}
