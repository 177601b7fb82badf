using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Input;
using System.Windows.Controls;


namespace QUASAREL.Common.UI.Controls
{
    /// <summary>
    /// Attached property that makes Enter, released inside the element, click a button named by the
    /// property value.
    /// </summary>
    public static class DefaultButtonService
    {
        public static readonly DependencyProperty DefaultButtonProperty =
           DependencyProperty.RegisterAttached("DefaultButton", typeof(string), typeof(DefaultButtonService),
           new PropertyMetadata(OnDefaultButtonChanged));

        public static string GetDefaultButton(DependencyObject d)
        {
           return (string)d.GetValue(DefaultButtonProperty);
        }

        public static void SetDefaultButton(DependencyObject d, string value)
        {
           d.SetValue(DefaultButtonProperty, value);
        }

        /// <summary>
        /// DefaultButton Property registration
        /// </summary>
        private static void OnDefaultButtonChanged(DependencyObject d,
           DependencyPropertyChangedEventArgs e)
        {
            // We can make this multi-platform by verifying we can get the UIElement...
            UIElement element = d as UIElement;

            // Set our event to handle the button push, once however often the value changes
            if (element != null)
            {
                element.KeyUp -= new KeyEventHandler(uiElement_KeyUp);
                element.KeyUp += new KeyEventHandler(uiElement_KeyUp);
            }
        }

        /// <summary>
        /// The button name is looked up through the parent's FindName, so the button must be in the
        /// name scope the parent can see.
        /// </summary>
        private static void uiElement_KeyUp(object sender, KeyEventArgs e)
        {
            // Only accept the enter key
            if (e.Key != Key.Enter)
                return;

            // Determine the UI element in focus
            var uiEle = sender as FrameworkElement; // This will be a Silverlight UI element
            if (uiEle == null)
                return;

            // That element's parent should be a FrameworkElement too
            var uiParent = uiEle.Parent as FrameworkElement;
            if (uiParent == null)
                return;

            // Find the default button
            string defaultButton = (string)((DependencyObject)sender).GetValue(DefaultButtonProperty);
            if (!Verify.String(defaultButton))
                return;

            // Find the target button
            var targetButton = uiParent.FindName(defaultButton) as Button;
            // A missing or disabled button is ignored, so Enter does nothing rather than throwing.
            if (null == targetButton || !targetButton.IsEnabled)
                return;

            // Simulate the click of the default button
            var peer = new ButtonAutomationPeer(targetButton);
            IInvokeProvider invokeProvider = peer as IInvokeProvider;
            invokeProvider.Invoke();
        }
    }
}
