/*
 * Starts the Silverlight application. It reads configuration from the init parameters, builds the
 * resource cache and sets the root visual. When no debugger is attached, it turns an unhandled
 * exception into a JavaScript Error thrown in the host page.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Browser;
using QUASAREL.Common;
using QUASAREL.RC.CommunicatorContext.Operators;
using QUASAREL.Common.Functions;
using QUASAREL.RC.CommunicatorContext.Resources;

namespace QUASAREL.RC.CommunicatorContext
{
	public partial class App : Application
	{
		public App()
		{
			this.Startup += this.Application_Startup;
			this.Exit += this.Application_Exit;
			this.UnhandledException += Application_UnhandledException;

			this.InitializeComponent();
		}

		#region Helpers

		/// <summary>
		/// Lower-cased, trimmed value of the cmd query-string parameter of the host page, or null
		/// when the parameter is absent.
		/// </summary>
		private string CMD
		{
			get
			{
				if (HtmlPage.Document.QueryString.ContainsKey("cmd"))
					return HtmlPage.Document.QueryString["cmd"].GetLowerTrimmedString();

				return null;
			}
		}

		private UIElement RootVisualSwitch
		{
			get
			{
				UIElement ret = new Main();

				// The switch has only a default branch, so every value of CMD, null included,
				// leaves the new Main as the root visual.
				switch (this.CMD)
				{
					default:
						break;
				}

				return ret;
			}
		}

		#endregion

		#region Events

		private void Application_Startup(object sender, StartupEventArgs e)
		{
			// Common initialization
			Common.Config.Main.Init(e);
			QUASAREL.RC.CommunicatorContext.Resources.Caching.MakeCache();

			// The root visual is set after Config.Main.Init, so the controls it creates can read
			// the init-parameter settings.
			this.RootVisual = this.RootVisualSwitch;
		}

		private void Application_Exit(object sender, EventArgs e)
		{	
		}

		private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
		{
			// With a debugger attached, the exception stays unhandled so the debugger can break on
			// it. Otherwise it is marked handled and reported later through the dispatcher.
			if (!Debugger.IsAttached)
			{
				e.Handled = true;
				Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
			}
		}

		private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
		{
			try
			{
				string error = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
				// Backslashes are doubled, double quotes become single quotes and line breaks
				// become a literal \n so the text cannot close the JavaScript string literal built
				// below.
				error = error.Replace(@"\", @"\\").Replace('"', '\'').Replace("\r\n", @"\n").Replace("\n", @"\n");

				HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + error + "\");");
			}
			catch (Exception)
			{
			}
		}

		#endregion
	}
}
