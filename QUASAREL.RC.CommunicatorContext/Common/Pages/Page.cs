/*
 * Base page for descendant pages, offering a lazily created utilities proxy client and instance
 * wrappers over the Functions message boxes.
 */
using System;
using System.Windows.Controls;
using QUASAREL.RC.CommunicatorContext.ServiceReference;
using QUASAREL.RC.CommunicatorContext.Common.WS;
using QUASAREL.RC.CommunicatorContext.Common;

namespace QUASAREL.RC.CommunicatorContext.Common.Pages
{
	/// <summary>
	/// This class defines all the common services for descendant pages
	/// </summary>
	public class Page : System.Windows.Controls.Page
	{
		public ProxySoapClient utilitiesService = null;
		public ProxySoapClient UtilitiesService
		{
			get
			{
				// only instance needed for all calls
				if (null == utilitiesService)
				{
					// Each read of Setup.NewUtilitiesService builds a new client, so the field
					// keeps the first one for all later calls from this page.
					utilitiesService = Setup.NewUtilitiesService;
				}

				return utilitiesService;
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
	}
}
