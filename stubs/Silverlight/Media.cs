// Stand-in for the Silverlight runtime (System.Windows.Media, Imaging, Shapes, Input, Browser,
// Automation): brushes, images and shapes hold their values; HtmlPage reads the page URL the host
// started with and prints what the browser would do; MessageBox prints its text.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }

        public override string ToString() { return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B); }
    }

    public static class Colors
    {
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
        public static Color White { get { return Color.FromArgb(255, 255, 255, 255); } }
        public static Color Gray { get { return Color.FromArgb(255, 128, 128, 128); } }
        public static Color LightGray { get { return Color.FromArgb(255, 211, 211, 211); } }
        public static Color Red { get { return Color.FromArgb(255, 255, 0, 0); } }
        public static Color Green { get { return Color.FromArgb(255, 0, 128, 0); } }
        public static Color Blue { get { return Color.FromArgb(255, 0, 0, 255); } }
        public static Color Yellow { get { return Color.FromArgb(255, 255, 255, 0); } }
        public static Color Orange { get { return Color.FromArgb(255, 255, 165, 0); } }
        public static Color Purple { get { return Color.FromArgb(255, 128, 0, 128); } }
        public static Color Magenta { get { return Color.FromArgb(255, 255, 0, 255); } }
        public static Color Transparent { get { return Color.FromArgb(0, 255, 255, 255); } }
    }

    public class Brush : DependencyObject
    {
        public double Opacity { get; set; } = 1;
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush() { }
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
        public override string ToString() { return Color.ToString(); }
    }

    public class ImageSource : DependencyObject { }

    public class Transform : DependencyObject { }

    public class TranslateTransform : Transform
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class TransformGroup : Transform
    {
        public TransformGroup() { Children = new Collection<Transform>(); }
        public Collection<Transform> Children { get; private set; }
    }

    public enum MediaElementState { Closed, Opening, Buffering, Playing, Paused, Stopped }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage() { }
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get; set; }
        /// <summary>
        /// The stream is ignored and nothing is decoded, unlike Silverlight, which reads the image
        /// from it.
        /// </summary>
        public void SetSource(System.IO.Stream streamSource) { }
        public override string ToString() { return null == UriSource ? "image" : UriSource.ToString(); }
    }
}

namespace System.Windows.Shapes
{
    public class Shape : FrameworkElement
    {
        public Media.Brush Fill { get; set; }
    }

    public class Rectangle : Shape { }
}

namespace System.Windows.Input
{
    public enum Key { None, Enter, Escape, Tab, Space }

    public class KeyEventArgs : RoutedEventArgs
    {
        public Key Key { get; internal set; }
        public bool Handled { get; set; }
    }

    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    public class MouseEventArgs : RoutedEventArgs
    {
        internal Point Position;
        /// <summary>
        /// relativeTo is ignored and the stored position comes back as is, where Silverlight gives
        /// the point in that element's coordinates.
        /// </summary>
        public Point GetPosition(UIElement relativeTo) { return Position; }
    }

    public class MouseButtonEventArgs : MouseEventArgs
    {
        public bool Handled { get; set; }
    }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}

namespace System.Windows.Browser
{
    public class HtmlDocument
    {
        internal HtmlDocument(Uri uri)
        {
            DocumentUri = uri;
            var query = new Dictionary<string, string>();
            foreach (string pair in uri.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
                query[key] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            QueryString = query;
        }

        public Uri DocumentUri { get; private set; }

        public IDictionary<string, string> QueryString { get; private set; }
    }

    public class HtmlWindow
    {
        public void Navigate(Uri navigateToUri) { Console.WriteLine("Navigate: " + navigateToUri); }

        public void Navigate(Uri navigateToUri, string target) { Console.WriteLine("Navigate: " + navigateToUri + " " + target); }

        /// <summary>
        /// targetFeatures is ignored, and the returned window is a new one tied to no page.
        /// </summary>
        public HtmlWindow Navigate(Uri navigateToUri, string target, string targetFeatures) { Console.WriteLine("Navigate: " + navigateToUri + " " + target); return new HtmlWindow(); }

        /// <summary>
        /// No script runs here. The call is printed, and null stands where Silverlight would return
        /// the script function's result.
        /// </summary>
        public object Invoke(string name, params object[] args) { Console.WriteLine("Invoke: " + name + "(" + string.Join(", ", args ?? new object[0]) + ")"); return null; }

        /// <summary>
        /// The code is only printed, not evaluated, so null comes back instead of the script's
        /// value.
        /// </summary>
        public object Eval(string code) { Console.WriteLine("Eval: " + code); return null; }
    }

    public static class HtmlPage
    {
        public static HtmlDocument Document { get; private set; }

        public static HtmlWindow Window { get; private set; }

        internal static void Open(Uri pageUri)
        {
            Document = new HtmlDocument(pageUri);
            Window = new HtmlWindow();
        }
    }
}

namespace System.Windows.Automation.Peers
{
    public class AutomationPeer { }

    public class FrameworkElementAutomationPeer : AutomationPeer
    {
        public FrameworkElementAutomationPeer(FrameworkElement owner) { Owner = owner; }
        public UIElement Owner { get; private set; }
    }

    public class ButtonAutomationPeer : FrameworkElementAutomationPeer, Provider.IInvokeProvider
    {
        public ButtonAutomationPeer(Button owner) : base(owner) { }

        void Provider.IInvokeProvider.Invoke() { ((ButtonBase)Owner).PerformClick(); }
    }
}

namespace System.Windows.Automation.Provider
{
    public interface IInvokeProvider
    {
        void Invoke();
    }
}
