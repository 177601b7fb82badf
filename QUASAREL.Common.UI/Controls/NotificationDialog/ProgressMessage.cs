/*
 * One row of the progress window: its text and status, with StatusText giving "Completed" or, for
 * any other status, "In Progress".
 */
namespace QUASAREL.Common.UI.Controls.NotificationDialog
{
    public class ProgressMessage
    {
        public string Text { get; set; }
        public ProgressStatus Status { get; set; }

        public string StatusText
        {
            get
            {
                switch (Status)
                {
                    case ProgressStatus.Completed:
                        return "Completed";
                        
                    default:
                        return "In Progress";
                }
            }
        }
    }
}
