/*
 * Base user control for the survey controls, from which Answer and Category derive. It lazily
 * creates one utilities web service client per instance and blocks run-time use of constructors
 * meant for the designer. It also shows error messages and offers a short pause between repeated
 * async calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Threading;
using System.Windows.Controls;
using System.ComponentModel;
using QUASAREL.Common;
using QUASAREL.RC.Survey.Controls.Common;
using QUASAREL.RC.Survey.Controls.Utilities;
using QUASAREL.RC.Survey.Controls.Common.WS;


namespace QUASAREL.RC.Survey.Controls
{
    public class Control : UserControl
    {
        #region Data Members

        private utilitiesSoapClient utilitiesService = null;

        #endregion


        #region Constructors

        public Control()
        {
        }
        #endregion


        #region Properties
        /// <summary>
        /// Created on first access and kept for the life of the control, so event subscriptions
        /// made on it stay with this instance.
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
        #region Public Methods

        /// <summary>
        /// Throws NotSupportedException outside a design tool, so parameterless constructors work
        /// only in the designer. Answer and Category call it after InitializeComponent.
        /// </summary>
        protected void ConstructorNotAllowed()
        {
            if (!DesignerProperties.IsInDesignTool)
            {
                throw new NotSupportedException("This constructor is not allowed programatically");
            }
        }
        public void ShowErrorMessage(string customError)
        {
            MessageBox.Show(customError, "Error", MessageBoxButton.OK);
        }

        /// <summary>
        /// When the exception is not null and its message passes Verify.String, the message is
        /// placed after a blank line below the custom text.
        /// </summary>
        public void ShowErrorMessage(string customError, Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(customError);
            if (null != ex && Verify.String(ex.Message))
            {
                sb.AppendFormat("{0}{0}{1}", System.Environment.NewLine, ex.Message);
            }
            MessageBox.Show(sb.ToString(), "Error", MessageBoxButton.OK);
        }

        /// <summary>
        /// Blocks the calling thread for Main.MillisecondsBetweenRepetitiveAsyncCalls (30 ms).
        /// Category calls it before each question after the first.
        /// </summary>
        public static void SleepBetweenRepetitiveAsyncCalls()
        {
            Thread.Sleep(Main.MillisecondsBetweenRepetitiveAsyncCalls);
        }


        #endregion 

        #endregion
    }
}
