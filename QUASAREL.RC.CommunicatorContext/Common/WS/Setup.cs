/*
 * Builds SOAP clients for the web proxy that sits beside the host page, choosing transport
 * security from the scheme of the proxy URL.
 */
using System;
using System.ServiceModel;
using System.Windows.Browser;
using QUASAREL.Common.Functions;
using QUASAREL.Common;
using QUASAREL.RC.CommunicatorContext.ServiceReference;

namespace QUASAREL.RC.CommunicatorContext.Common.WS
{
	public static class Setup
	{
		static BasicHttpSecurityMode GetBasicHttpSecurityMode(string absoluteUrl)
		{
			BasicHttpSecurityMode mode = BasicHttpSecurityMode.None;

			string proxyAbsoluteUrl = absoluteUrl.GetLowerTrimmedString();
			if (Verify.String(proxyAbsoluteUrl))
			{
				// Only URLs that begin with https: after lowering and trimming use Transport;
				// anything else uses None.
				if (proxyAbsoluteUrl.StartsWith("https:"))
					mode = BasicHttpSecurityMode.Transport;
			}

			return mode;
		}

		static public ProxySoapClient NewUtilitiesService
		{
			get
			{
				// Gets proxy path from HostHtmlPage
				string proxyPath = HtmlPage.Document.DocumentUri.ToString();
				proxyPath = proxyPath.Substring(0, proxyPath.LastIndexOf("/")) + "/QUASAREL.RC.CommunicatorContext.WebProxy/Proxy.asmx";

				BasicHttpBinding binding = new BasicHttpBinding();
				binding.Security.Mode = GetBasicHttpSecurityMode(proxyPath);
				// Buffer and message limits are raised to Int32.MaxValue so the binding's default
				// size limits do not reject large responses.
				binding.MaxBufferSize = System.Int32.MaxValue;
				binding.MaxReceivedMessageSize = System.Int32.MaxValue;

				EndpointAddress endPoint = new EndpointAddress(proxyPath);

				return new ProxySoapClient(binding, endPoint);
			}
		}
	}
}
