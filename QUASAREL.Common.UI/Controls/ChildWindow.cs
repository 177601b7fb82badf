/*
 * Subclasses the framework ChildWindow so that closing any instance sets IsEnabled back to true on
 * the application's root visual.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace QUASAREL.Common.UI.Controls
{
    public class ChildWindow : System.Windows.Controls.ChildWindow
    {
        public ChildWindow()
        {
            this.Closed += new EventHandler(ChildWindow_Closed);
        }

        private void ChildWindow_Closed(object sender, EventArgs e)
        {
            // Writes the property on the root visual rather than on this window, re-enabling the
            // whole page.
            Application.Current.RootVisual.SetValue(System.Windows.Controls.Control.IsEnabledProperty, true);
        }
    }
}
