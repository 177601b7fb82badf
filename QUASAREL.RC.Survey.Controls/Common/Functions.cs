/*
 * Static helpers that show error and success message boxes and build the host address of the
 * running application. The page and control base classes forward their message calls here.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;


namespace QUASAREL.RC.Survey.Controls.Common
{
    public static class Functions
    {
        public static string HostFullUrl
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0}://{1}:{2}",
                    Application.Current.Host.Source.Scheme,
                    Application.Current.Host.Source.Host,
                    Application.Current.Host.Source.Port
                );

                return sb.ToString();
            }
        }
        public static void ShowErrorMessage(string error)
        {            
            MessageBox.Show(error, "Error", MessageBoxButton.OK);
        }

        /// <summary>
        /// When the exception is not null and its message passes Verify.String, the message goes
        /// after a blank line (two newlines) below the custom text. Otherwise only the custom text
        /// is shown.
        /// </summary>
        public static void ShowErrorMessage(string customError, Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(customError);
            if (null != ex && QUASAREL.Common.Verify.String(ex.Message))
            {
                sb.AppendFormat("{0}{0}{1}", System.Environment.NewLine, ex.Message);
            }
            MessageBox.Show(sb.ToString(), "Error", MessageBoxButton.OK);       
        }

        public static void ShowSuccessMessage(string message)
        {
            MessageBox.Show(message, "Operation completed", MessageBoxButton.OK);    
        }
    }
}
