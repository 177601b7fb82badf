/*
 * Page base class that adds message-box helpers forwarding to Functions, so pages show errors and
 * success messages the same way as the controls do.
 */
using System;
using System.Windows.Controls;


namespace QUASAREL.RC.Survey.Controls.Common.Pages
{
    public class Page : System.Windows.Controls.Page
    {
        #region Public Methods
        public void ShowErrorMessage(string error)
        {
            Functions.ShowErrorMessage(error);
        }

        public void ShowErrorMessage(string customError, Exception ex)
        {
            Functions.ShowErrorMessage(customError, ex);
        }

        public void ShowSuccessMessage(string message)
        {
            Functions.ShowSuccessMessage(message);
        }

        #endregion 
    }
}
