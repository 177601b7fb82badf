/*
 * Child window showing a grid of keyed progress messages that closes itself once no message is in
 * progress.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace QUASAREL.Common.UI.Controls.NotificationDialog
{
	public partial class ProgressModal : ChildWindow
    {
        public delegate void AllCompleted();
        public AllCompleted OnAllCompleted;
		
        Dictionary<object, ProgressMessage> messages = new Dictionary<object, ProgressMessage>();
	    
		public ProgressModal()
		{
			// Required to initialize variables
			InitializeComponent();
		}

        public void CancelAll()
        {
            messages.Clear();
            CloseWhenAllCompleted();
        }
        
        /// <summary>
        /// Remove then Add replaces the entry for a repeated key, so each key holds one row.
        /// </summary>
        public void Append(object key, string text)
        {
            if (messages.ContainsKey(key))
                messages.Remove(key);

            messages.Add(key, new ProgressMessage { Text = text, Status = ProgressStatus.InProgress });

            // Values is the same collection, so the grid re-reads its rows only from a new source.
            dataGridMessages.ItemsSource = null;
            dataGridMessages.ItemsSource = messages.Values;
        }

        public void Completed(object key)
        {
            if (messages.ContainsKey(key))
            {
                messages[key].Status = ProgressStatus.Completed;
                dataGridMessages.ItemsSource = null;
                dataGridMessages.ItemsSource = messages.Values;
            }
            // Checked even when the key is unknown, so a call for a missing key can still close
            // the window.
            CloseWhenAllCompleted();
        }

        /// <summary>
        /// With keys A and B, completing A leaves B in progress and returns early; completing B
        /// clears everything and closes. An empty list closes at once.
        /// </summary>
        void CloseWhenAllCompleted()
        {
            foreach (var p in messages.Values)
            {
                if(p.Status == ProgressStatus.InProgress)
                    return;
            }

            // Remove Everything
            messages.Clear();
            dataGridMessages.ItemsSource = null;
            this.Close();
        }
    }

    public enum ProgressStatus
    {
        InProgress = 0,
        Completed
    }
}
