using System;
using System.IO;
using System.Reflection;
using System.Windows;
using Xunit;

namespace QUASAREL.Tests
{
    [CollectionDefinition("UI", DisableParallelization = true)]
    public class UiCollection
    {
    }

    /// <summary>Runs test code on the Silverlight UI thread, as the host does.</summary>
    public static class Ui
    {
        static Ui()
        {
            // The tests, the services stand-in and the WCF client share this process's thread pool.
            System.Threading.ThreadPool.SetMinThreads(32, 32);
            // ChildWindow needs an application with a root visual, as in the browser.
            Run(() => new Application().RootVisual = new System.Windows.Controls.UserControl());
        }

        public static void Run(Action action)
        {
            if (Deployment.Current.Dispatcher.CheckAccess()) { action(); return; }
            try { Deployment.Current.Dispatcher.Invoke(action); }
            catch (TargetInvocationException e) { throw e.InnerException; }
            Deployment.Current.Dispatcher.WaitIdle();
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        /// <summary>Clicks the button as the user does, through its automation peer.</summary>
        public static void Click(System.Windows.Controls.Button button)
        {
            Run(() => ((System.Windows.Automation.Provider.IInvokeProvider)new System.Windows.Automation.Peers.ButtonAutomationPeer(button)).Invoke());
        }

        /// <summary>What the user sees printed while the action runs (MessageBox, Navigate, ...).</summary>
        public static string Output(Action action)
        {
            TextWriter original = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try { action(); }
            finally { Console.SetOut(original); }
            return writer.ToString();
        }
    }
}
