/*
 * A read-only panel for the current conversation: LoadConversationInfo writes the length as a
 * described time span and turns the dial direction, music and hold flags into short text labels.
 */
using QUASAREL.Common;
using QUASAREL.Common.UI.Controls.NotificationDialog;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation;
using QUASAREL.RC.CommunicatorContext.Common.Pages.Controls;
using System.Windows;
using System.Windows.Controls;

namespace QUASAREL.RC.CommunicatorContext.Operators
{
    public partial class CoversationInfo : QUASAREL.RC.CommunicatorContext.Common.Pages.Controls.Control
    {
        public CoversationInfo()
        {
            InitializeComponent();
        }

        public void LoadConversationInfo(CC.Messages.Communicator.Lync.Conversation.Info convInfo)
        {
            // Each call overwrites all four labels; convInfo must not be null, since every line
            // reads from it.
            this.labelConvLength.Content = Common.Functions.TimeSpanDescription(convInfo.Length);
            this.labelDialDirection.Content = convInfo.IsDialOut ? "OUT" : "IN";
            this.labelMusicStatus.Content = convInfo.IsMusicOn ? "ON" : "OFF";
            this.labelConversationOnHold.Content = convInfo.IsOnHold ? "YES" : "NO";
        }
    }
}
