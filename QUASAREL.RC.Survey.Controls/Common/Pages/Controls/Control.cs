/*
 * Base user control that lazily creates a utilities web service client and forwards message boxes
 * to Functions. Derived controls call ConstructorNotAllowed from constructors that only the
 * designer may use.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using QUASAREL.RC.Survey.Controls.Utilities;
using QUASAREL.RC.Survey.Controls.Common.WS;


namespace QUASAREL.RC.Survey.Controls.Common.Pages.Controls
{
    public class Control : UserControl
    {
        #region Data Members

        public utilitiesSoapClient utilitiesService = null;

        #endregion


        #region Properties

        /// <summary>
        /// The client is created on first read through Setup.NewUtilitiesService and reused
        /// afterwards. Because the field is public, setting it replaces the client, and setting it
        /// to null makes the next read create a new one.
        /// </summary>
        public utilitiesSoapClient UtilitiesService
        {
            get
            {
                if (null == utilitiesService)
                {
                    utilitiesService = Setup.NewUtilitiesService;
                }
                return utilitiesService;
            }
        }
        #endregion


        #region Public 

        /// <summary>
        /// Throws NotSupportedException at run time but does nothing inside a design tool, so the
        /// designer can still construct the control.
        /// </summary>
        protected void ConstructorNotAllowed()
        {
            if (!DesignerProperties.IsInDesignTool)
            {
                throw new NotSupportedException("This constructor is not allowed programatically");
            }
        }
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
