// Stand-in for the Silverlight runtime (System.Windows): dependency properties, the element tree,
// Application and Deployment. Values are stored and events raised; nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace System.Windows
{
    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

    public class DependencyPropertyChangedEventArgs : EventArgs
    {
        public DependencyProperty Property { get; internal set; }
        public object OldValue { get; internal set; }
        public object NewValue { get; internal set; }
    }

    public class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue) { DefaultValue = defaultValue; }
        public PropertyMetadata(PropertyChangedCallback propertyChangedCallback) { PropertyChangedCallback = propertyChangedCallback; }
        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback) : this(defaultValue) { PropertyChangedCallback = propertyChangedCallback; }
        public object DefaultValue { get; private set; }
        public PropertyChangedCallback PropertyChangedCallback { get; private set; }
    }

    public class DependencyProperty
    {
        internal string Name;
        internal Type PropertyType;
        internal PropertyMetadata Metadata;

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            return new DependencyProperty { Name = name, PropertyType = propertyType, Metadata = typeMetadata ?? new PropertyMetadata(null) };
        }

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return Register(name, propertyType, ownerType, defaultMetadata);
        }

        internal object Default
        {
            get
            {
                if (null != Metadata.DefaultValue) return Metadata.DefaultValue;
                return PropertyType.IsValueType ? Activator.CreateInstance(PropertyType) : null;
            }
        }
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public Dispatcher Dispatcher { get { return Deployment.Current.Dispatcher; } }

        public bool CheckAccess() { return Dispatcher.CheckAccess(); }

        public object GetValue(DependencyProperty dp)
        {
            object value;
            return values.TryGetValue(dp, out value) ? value : dp.Default;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            // No checks are made here. A value of the wrong type is stored as given and calls from
            // other threads succeed, whereas Silverlight throws for the type mismatch and throws
            // UnauthorizedAccessException for cross-thread access.
            object old = GetValue(dp);
            values[dp] = value;
            if (!Equals(old, value))
            {
                if (null != dp.Metadata.PropertyChangedCallback)
                    dp.Metadata.PropertyChangedCallback(this, new DependencyPropertyChangedEventArgs { Property = dp, OldValue = old, NewValue = value });
                OnValueChanged(dp, old, value);
            }
        }

        internal virtual void OnValueChanged(DependencyProperty dp, object oldValue, object newValue) { }
    }

    public enum Visibility { Visible, Collapsed }
    public enum HorizontalAlignment { Left, Center, Right, Stretch }
    public enum VerticalAlignment { Top, Center, Bottom, Stretch }
    public enum TextWrapping { NoWrap, Wrap }
    public enum GridUnitType { Auto, Pixel, Star }
    public enum MessageBoxButton { OK, OKCancel }
    public enum MessageBoxResult { None, OK, Cancel, Yes, No }

    public struct Thickness
    {
        public Thickness(double uniformLength) : this(uniformLength, uniformLength, uniformLength, uniformLength) { }
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public struct CornerRadius
    {
        /// <summary>
        /// Only TopLeft is set, where Silverlight gives all four corners the uniform radius.
        /// </summary>
        public CornerRadius(double uniformRadius) { TopLeft = uniformRadius; }
        public double TopLeft { get; set; }
    }

    public struct Point
    {
        public Point(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct GridLength
    {
        public GridLength(double value) : this(value, GridUnitType.Pixel) { }
        public GridLength(double value, GridUnitType type) { Value = value; GridUnitType = type; }
        public static GridLength Auto { get { return new GridLength(1, GridUnitType.Auto); } }
        public double Value { get; private set; }
        public GridUnitType GridUnitType { get; private set; }
    }

    public struct FontWeight
    {
        internal string Name;
        public override string ToString() { return Name; }
    }

    public static class FontWeights
    {
        public static FontWeight Normal { get { return new FontWeight { Name = "Normal" }; } }
        public static FontWeight Bold { get { return new FontWeight { Name = "Bold" }; } }
    }

    public class RoutedEventArgs : EventArgs
    {
        public object OriginalSource { get; internal set; }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement : DependencyObject
    {
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), null);

        public Visibility Visibility { get { return (Visibility)GetValue(VisibilityProperty); } set { SetValue(VisibilityProperty, value); } }
        public Transform RenderTransform { get; set; }

        public event KeyEventHandler KeyUp;

        /// <summary>Host side: the key a user presses and releases in this element.</summary>
        public void RaiseKey(Key key)
        {
            // The event goes to this element alone and does not bubble up to its parents as
            // Silverlight's KeyUp does.
            var e = new KeyEventArgs { Key = key, OriginalSource = this };
            OnKeyUp(e);
        }

        protected virtual void OnKeyUp(KeyEventArgs e) { if (null != KeyUp) KeyUp(this, e); }
        protected virtual void OnMouseLeftButtonDown(MouseButtonEventArgs e) { }
        protected virtual void OnMouseLeftButtonUp(MouseButtonEventArgs e) { }
        protected virtual void OnMouseEnter(MouseEventArgs e) { }
        protected virtual void OnMouseLeave(MouseEventArgs e) { }
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> NameScope;
        internal readonly Dictionary<string, object> Attached = new Dictionary<string, object>();
        private bool live;

        public string Name { get; set; }
        public DependencyObject Parent { get; internal set; }
        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        /// <summary>
        /// No layout runs. The actual size is the set Width or Height, or 0 when unset, rather than
        /// a measured size.
        /// </summary>
        public double ActualWidth { get { return double.IsNaN(Width) ? 0 : Width; } }
        public double ActualHeight { get { return double.IsNaN(Height) ? 0 : Height; } }
        public Thickness Margin { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; } = HorizontalAlignment.Stretch;
        public VerticalAlignment VerticalAlignment { get; set; } = VerticalAlignment.Stretch;

        private object dataContext;
        public object DataContext
        {
            // The parent's value is inherited whenever the local one is null, so assigning null
            // does not cut inheritance as a local null does in Silverlight.
            get { return null != dataContext || !(Parent is FrameworkElement) ? dataContext : ((FrameworkElement)Parent).DataContext; }
            set { dataContext = value; }
        }

        public event RoutedEventHandler Loaded;
        public event RoutedEventHandler Unloaded;
        public event EventHandler LayoutUpdated;

        public object FindName(string name)
        {
            for (DependencyObject scope = this; scope is FrameworkElement; scope = ((FrameworkElement)scope).Parent)
            {
                object found;
                var element = (FrameworkElement)scope;
                if (null != element.NameScope && element.NameScope.TryGetValue(name, out found))
                    return found;
            }
            // This fallback searches every descendant by Name, so it can find elements outside any
            // name scope, which Silverlight's FindName does not.
            return Silverlight.Host.Tree.Descendants(this).OfType<FrameworkElement>().FirstOrDefault(e => e.Name == name);
        }

        /// <summary>The elements this element holds: its panel children, content, child or rows.</summary>
        internal virtual IEnumerable<object> LogicalChildren { get { yield break; } }

        internal bool IsLive { get { return live; } }

        /// <summary>Called by every container when it takes or drops a child.</summary>
        internal void Adopt(object child)
        {
            var element = child as FrameworkElement;
            if (null == element) return;
            element.Parent = this;
            if (live) element.SetLive(true);
        }

        internal void Release(object child)
        {
            var element = child as FrameworkElement;
            if (null == element || element.Parent != this) return;
            element.Parent = null;
            if (live) element.SetLive(false);
        }

        internal void SetLive(bool value)
        {
            if (live == value) return;
            live = value;
            if (live)
            {
                Dispatcher.BeginInvoke(() => { if (null != Loaded) Loaded(this, new RoutedEventArgs { OriginalSource = this }); });
            }
            else if (!live && null != Unloaded)
            {
                Unloaded(this, new RoutedEventArgs { OriginalSource = this });
            }
            foreach (FrameworkElement child in LogicalChildren.OfType<FrameworkElement>().ToList())
                child.SetLive(value);
            // LayoutUpdated is raised only here, once as the element goes live, not after every
            // layout pass as in Silverlight.
            if (live && null != LayoutUpdated)
                LayoutUpdated(this, EventArgs.Empty);
        }
    }

    public class DataTemplate : DependencyObject
    {
        internal Func<DependencyObject> Factory;

        public DependencyObject LoadContent() { return null != Factory ? Factory() : null; }
    }

    public class StartupEventArgs : EventArgs
    {
        internal StartupEventArgs(IDictionary<string, string> initParams) { InitParams = initParams; }
        public IDictionary<string, string> InitParams { get; private set; }
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled) { ExceptionObject = ex; Handled = handled; }
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class SilverlightHost
    {
        public Uri Source { get; internal set; }
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
    }

    public class Application
    {
        private UIElement rootVisual;

        public Application()
        {
            Current = this;
            Host = new SilverlightHost();
            Resources = new ResourceDictionary();
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; private set; }

        public ResourceDictionary Resources { get; set; }

        public UIElement RootVisual
        {
            get { return rootVisual; }
            set
            {
                rootVisual = value;
                var element = value as FrameworkElement;
                if (null != element) element.SetLive(true);
            }
        }

        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Silverlight.Host.XamlLoader.Load(component, resourceLocator);
        }

        /// <summary>Host side: the plug-in starting this application from the page at pageUri.</summary>
        public void Start(Uri pageUri, IDictionary<string, string> initParams)
        {
            // A page starts with no ChildWindow open.
            ChildWindow.Open.Clear();
            Host.Source = pageUri;
            Browser.HtmlPage.Open(pageUri);
            if (null != Startup) Startup(this, new StartupEventArgs(initParams));
        }

        internal static void ReportUnhandled(Exception e)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(e, false);
            if (null != Current && null != Current.UnhandledException)
                Current.UnhandledException(Current, args);
            if (!args.Handled)
                Console.WriteLine("Unhandled exception: " + e.Message);
        }
    }

    public class Deployment
    {
        private static readonly Lazy<Deployment> current = new Lazy<Deployment>(() => new Deployment());

        private Deployment() { Dispatcher = new Dispatcher(); }

        public static Deployment Current { get { return current.Value; } }

        public Dispatcher Dispatcher { get; private set; }
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, "", MessageBoxButton.OK);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            // Nothing is shown and no one answers. OK is returned whatever buttons are asked for,
            // whereas Silverlight returns the user's choice.
            Console.WriteLine("MessageBox: " + (string.IsNullOrEmpty(caption) ? "" : caption + ": ") + messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}

namespace System.ComponentModel
{
    public static class DesignerProperties
    {
        public static bool IsInDesignTool { get { return false; } }

        public static bool GetIsInDesignMode(System.Windows.DependencyObject element) { return false; }
    }
}
