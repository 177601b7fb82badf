/*
 * Hyperlink button meant to sit in a data grid cell. It reads the row's SessionInfo from the
 * cell's data context and enables itself only for a session that is not read-only.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using QUASAREL.RC.CC.CH.Entities.Surveys.Sessions;

namespace QUASAREL.RC.Survey.Controls.HyperlinkButtons
{
    public class Open : Base
    {
        #region Properties

        public virtual SessionInfo SessionInfo
        {
            get
            {
                // Gives null when the parent is not a DataGridCell or when the cell's data context
                // is not a SessionInfo.
                DataGridCell parentCell = this.Parent as DataGridCell;
                if (null == parentCell)
                {
                    return null;
                }
                SessionInfo sessionInfo = parentCell.DataContext as SessionInfo;

                return sessionInfo;             
            }

        }
        #endregion 
        #region Overriden

        protected override void UpdateUI()
        {
            base.UpdateUI();

            // Check if the session was opened
            SessionInfo sessionInfo = SessionInfo;
            // With no session found, the button is disabled.
            this.IsEnabled = ((null != sessionInfo) && (!sessionInfo.ReadOnly));
        }


        #endregion
    }
}
