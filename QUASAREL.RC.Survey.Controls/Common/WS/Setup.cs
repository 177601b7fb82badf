/*
 * Builds a SOAP client for the utilities web service at an address relative to the page hosting
 * the application. The endpoint URL is derived from the document URI. The binding uses transport
 * security for https and none for anything else.
 */
using System;
using System.Windows.Controls;
using System.ServiceModel;
using System.ServiceModel.Channels;
using QUASAREL.RC.Survey.Controls.Utilities;
using System.Windows.Browser;
using QUASAREL.Common;


namespace QUASAREL.RC.Survey.Controls.Common.WS
{
    public static class Setup
    {
        #region Constructors
        static Setup()
        {
        }

        #endregion


        #region Properties

        /// <summary>
        /// Lower-cases and trims the URL before checking the prefix, so HTTPS: also matches. Any
        /// other scheme, or an empty URL, gives None.
        /// </summary>
        static BasicHttpSecurityMode GetBasicHttpSecurityMode(string absoluteUrl)
        {
            BasicHttpSecurityMode retVal = BasicHttpSecurityMode.None;
            string url = QUASAREL.Common.Functions.String.GetLowerTrimmedString(absoluteUrl);
            if (Verify.String(url))
            {
                if (url.StartsWith("https:"))
                {
                    retVal = BasicHttpSecurityMode.Transport;
                }
            }
            return retVal;
        }

        public static QUASAREL.RC.Survey.Controls.Utilities.utilitiesSoapClient NewUtilitiesService
        {
            get
            {
                string absoluteUrl = HtmlPage.Document.DocumentUri.ToString();
                // If the page is outside the proxy folder, only the part after its last slash is
                // replaced, so the folder is expected beside the page. Otherwise everything from
                // the proxy folder onward is cut off and rebuilt, so a page deep inside the folder
                // still reaches utilities.asmx at its root.
                if (-1 == absoluteUrl.IndexOf("/QUASAREL.RC.Survey.WebProxy/"))
                {
                    absoluteUrl = absoluteUrl.Substring(0, absoluteUrl.LastIndexOf("/")) +
                        "/QUASAREL.RC.Survey.WebProxy/utilities.asmx";
                }
                else
                {
                    absoluteUrl = absoluteUrl.Substring(0, absoluteUrl.IndexOf("/QUASAREL.RC.Survey.WebProxy/")) +
                        "/QUASAREL.RC.Survey.WebProxy/utilities.asmx";
                }

                BasicHttpBinding binding = new BasicHttpBinding();
                binding.Security.Mode = GetBasicHttpSecurityMode(absoluteUrl);
                // Both limits are raised to int.MaxValue so large serialized results, such as
                // question arrays, are not rejected by the default sizes.
                binding.MaxReceivedMessageSize = int.MaxValue;
                binding.MaxBufferSize = int.MaxValue;

                EndpointAddress endPoint = new EndpointAddress(absoluteUrl);
                // Each read returns a new client; callers keep it themselves, as the Control base
                // classes do.
                return new utilitiesSoapClient(binding, endPoint);
            }
        }
        #endregion 
    }
}
