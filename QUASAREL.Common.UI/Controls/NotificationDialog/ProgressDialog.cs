/*
 * Shows one shared progress window listing keyed messages, creating it on the first InProgress and
 * forgetting it once it starts closing. Every public call is queued to the UI dispatcher, so it
 * may be called from any thread and takes effect later.
 */
using System.Windows;

namespace QUASAREL.Common.UI.Controls.NotificationDialog
{
    public static class ProgressDialog
    {
        private static System.Object syncAccess = new object();
        private static ProgressModal modalDialog = null;

        /// <summary>
        /// message is a composite format string filled from args; reusing a key replaces that key's
        /// line and marks it in progress again.
        /// </summary>
        public static void InProgress(object key, string message, params object[] args)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                // Guards modalDialog against the Closing handler clearing it.
                lock (syncAccess)
                {
                    if (null == modalDialog)
                    {
                        modalDialog = new ProgressModal();

                        // Closing clears the static reference as the close starts, so the next
                        // InProgress opens a new window even while this one is still closing.
                        modalDialog.Closing += new System.EventHandler<System.ComponentModel.CancelEventArgs>(modalDialog_Closing);
                        modalDialog.Show();

                        modalDialog.Append(key, string.Format(message, args));
                    }
                    else
                    {
                        modalDialog.Append(key, string.Format(message, args));
                    }
                }
            });
        }

        public static void CancelAll()
        {
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                lock (syncAccess)
                {
                    if (null == modalDialog)
                        return;

                    // Clearing every entry makes the window close at once.
                    modalDialog.CancelAll();
                }
            });
        }

        public static void Completed(object key)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                lock (syncAccess)
                {
                    if (null == modalDialog)
                        return;

                    // Unknown keys leave the entries unchanged, but the window still closes if
                    // nothing is in progress.
                    modalDialog.Completed(key);
                }
            });
        }

        static void modalDialog_Closing(object sender, System.EventArgs e)
        {
            lock (syncAccess)
            {
                modalDialog = null;
            }
        }
    }
}
