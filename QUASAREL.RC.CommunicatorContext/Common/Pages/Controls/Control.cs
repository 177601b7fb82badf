/*
 * Base user control that gives derived controls lazily created web-service clients for the
 * utilities proxy and the survey utilities service. It also offers static wrappers over the
 * Functions message boxes and a short sleep.
 */
using System;
using System.Threading;
using System.Windows.Controls;
using QUASAREL.RC.CommunicatorContext.Common.WS;
using QUASAREL.RC.CommunicatorContext.ServiceReference;
using QUASAREL.RC.Survey.Controls.Utilities;

namespace QUASAREL.RC.CommunicatorContext.Common.Pages.Controls
{
	public class Control : UserControl
	{
		public ProxySoapClient utilitiesService = null;
		public ProxySoapClient UtilitiesService
		{
			get
			{
				// only instance needed for all calls
				if (null == utilitiesService)
				{
					utilitiesService = Setup.NewUtilitiesService;
				}

				return utilitiesService;
			}
		}

		public utilitiesSoapClient utilitiesServiceSurvey = null;
		public utilitiesSoapClient UtilitiesServiceSurvey
		{
			get
			{
				// only instance needed for all calls
				if (null == utilitiesServiceSurvey)
				{
					utilitiesServiceSurvey = QUASAREL.RC.Survey.Controls.Common.WS.Setup.NewUtilitiesService;
				}

				return utilitiesServiceSurvey;
			}
		}

		protected void ConstructorNotAllowed()
		{
			// Derived constructors call this to refuse use outside the designer; in the design
			// tool it returns without throwing.
			if (!System.ComponentModel.DesignerProperties.IsInDesignTool)
				throw new NotSupportedException("This constructor is not allowed programatically");
		}

		public static void ShowErrorMessage(string error)
		{
			Functions.ShowErrorMessage(error);
		}

		public static void ShowErrorMessage(string customError, Exception ex)
		{
			Functions.ShowErrorMessage(customError, ex);
		}

		public static void ShowSuccessMessage(string message)
		{
			Functions.ShowSuccessMessage(message);
		}

		public static void SleepBetweenRepetitiveAsyncCalls()
		{
			// Blocks the calling thread for 30 ms.
			Thread.Sleep(Functions.MillisecondsBetweenRepetitiveAsyncCalls);
		}
	}
}
