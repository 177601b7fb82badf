// Stand-in for the Silverlight runtime (System.Windows.Controls and Primitives): the controls the
// project uses, holding their values and raising their events; nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public enum Orientation { Vertical, Horizontal }
    public enum ScrollBarVisibility { Disabled, Auto, Hidden, Visible }
    public enum SelectionMode { Single, Multiple, Extended }
    public enum Stretch { None, Fill, Uniform, UniformToFill }

    /// <summary>The children of a panel; adding a child gives it its parent.</summary>
    public class UIElementCollection : Collection<UIElement>
    {
        private readonly FrameworkElement owner;

        internal UIElementCollection(FrameworkElement owner) { this.owner = owner; }

        protected override void InsertItem(int index, UIElement item) { base.InsertItem(index, item); owner.Adopt(item); }

        protected override void RemoveItem(int index) { UIElement item = this[index]; base.RemoveItem(index); owner.Release(item); }

        protected override void ClearItems() { List<UIElement> items = this.ToList(); base.ClearItems(); foreach (UIElement item in items) owner.Release(item); }

        protected override void SetItem(int index, UIElement item) { owner.Release(this[index]); base.SetItem(index, item); owner.Adopt(item); }
    }

    public class Panel : FrameworkElement
    {
        public Panel() { Children = new UIElementCollection(this); }
        public UIElementCollection Children { get; private set; }
        public Brush Background { get; set; }
        internal override IEnumerable<object> LogicalChildren { get { return Children; } }
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public class DockPanel : Panel
    {
    }

    public class RowDefinition { public GridLength Height { get; set; } = new GridLength(1, GridUnitType.Star); }

    public class ColumnDefinition { public GridLength Width { get; set; } = new GridLength(1, GridUnitType.Star); }

    public class Grid : Panel
    {
        public Grid()
        {
            RowDefinitions = new Collection<RowDefinition>();
            ColumnDefinitions = new Collection<ColumnDefinition>();
        }

        public Collection<RowDefinition> RowDefinitions { get; private set; }
        public Collection<ColumnDefinition> ColumnDefinitions { get; private set; }

        public static int GetRow(FrameworkElement element) { return Get(element, "Row", 0); }
        public static void SetRow(FrameworkElement element, int value) { element.Attached["Row"] = value; }
        public static int GetColumn(FrameworkElement element) { return Get(element, "Column", 0); }
        public static void SetColumn(FrameworkElement element, int value) { element.Attached["Column"] = value; }
        public static int GetColumnSpan(FrameworkElement element) { return Get(element, "ColumnSpan", 1); }
        public static void SetColumnSpan(FrameworkElement element, int value) { element.Attached["ColumnSpan"] = value; }

        private static int Get(FrameworkElement element, string name, int fallback)
        {
            object value;
            return element.Attached.TryGetValue(name, out value) ? (int)value : fallback;
        }
    }

    public class Border : FrameworkElement
    {
        private UIElement child;
        public UIElement Child { get { return child; } set { Release(child); child = value; Adopt(value); } }
        public Brush Background { get; set; }
        public Brush BorderBrush { get; set; }
        public Thickness BorderThickness { get; set; }
        public Thickness Padding { get; set; }
        public CornerRadius CornerRadius { get; set; }
        internal override IEnumerable<object> LogicalChildren { get { if (null != child) yield return child; } }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
        public Brush Foreground { get; set; }
        public FontWeight FontWeight { get; set; }
        public double FontSize { get; set; }
        public TextWrapping TextWrapping { get; set; }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
        public Stretch Stretch { get; set; }
    }

    public class Control : FrameworkElement
    {
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register("IsEnabled", typeof(bool), typeof(Control), new PropertyMetadata(true));

        public bool IsEnabled { get { return (bool)GetValue(IsEnabledProperty); } set { SetValue(IsEnabledProperty, value); } }
        public Brush Background { get; set; }
        public Brush BorderBrush { get; set; }
        public Brush Foreground { get; set; }
        public Thickness BorderThickness { get; set; }
        public Thickness Padding { get; set; }
        public FontWeight FontWeight { get; set; }
        public double FontSize { get; set; }
        public virtual void OnApplyTemplate() { }

        /// <summary>
        /// Always null in this stub, unlike Silverlight, which returns the named element of the
        /// applied template, so template parts are never found here.
        /// </summary>
        protected DependencyObject GetTemplateChild(string childName) { return null; }
    }

    public class ContentControl : Control
    {
        private object content;
        public object Content { get { return content; } set { Release(content); content = value; Adopt(value); } }
        internal override IEnumerable<object> LogicalChildren { get { if (content is UIElement) yield return content; } }
    }

    public class ContentPresenter : FrameworkElement
    {
        private object content;
        public object Content { get { return content; } set { Release(content); content = value; Adopt(value); } }
        internal override IEnumerable<object> LogicalChildren { get { if (content is UIElement) yield return content; } }
    }

    public class UserControl : Control
    {
        private UIElement content;
        public UIElement Content { get { return content; } set { Release(content); content = value; Adopt(value); } }
        internal override IEnumerable<object> LogicalChildren { get { if (null != content) yield return content; } }
    }

    public class Page : UserControl
    {
    }

    public class ScrollViewer : ContentControl
    {
        public ScrollBarVisibility HorizontalScrollBarVisibility { get; set; }
        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }
        /// <summary>
        /// Does nothing in this stub, unlike Silverlight, which scrolls the content to the given
        /// offset.
        /// </summary>
        public void ScrollToVerticalOffset(double offset) { }
    }

    public class Label : ContentControl
    {
    }

    public class TextBox : Control
    {
        private string text = "";
        public string Text { get { return text; } set { text = value ?? ""; } }
        public bool AcceptsReturn { get; set; }
        public bool IsReadOnly { get; set; }
        public TextWrapping TextWrapping { get; set; }
    }

    public class Button : ButtonBase
    {
    }

    public class HyperlinkButton : ButtonBase
    {
        public Uri NavigateUri { get; set; }
        public string TargetName { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            if (null != NavigateUri)
                System.Windows.Browser.HtmlPage.Window.Navigate(NavigateUri, TargetName);
        }
    }

    public class CheckBox : ToggleButton
    {
    }

    public class RadioButton : ToggleButton
    {
        public string GroupName { get; set; }

        protected override void OnToggle()
        {
            IsChecked = true;
        }

        internal override void AfterChecked()
        {
            // The others of the group are unchecked before Checked is raised for this one.
            DependencyObject root = this;
            while (root is FrameworkElement && null != ((FrameworkElement)root).Parent) root = ((FrameworkElement)root).Parent;
            IEnumerable<RadioButton> group = string.IsNullOrEmpty(GroupName)
                ? (Parent is FrameworkElement ? Silverlight.Host.Tree.ChildrenOf(Parent).OfType<RadioButton>().Where(r => string.IsNullOrEmpty(r.GroupName)) : Enumerable.Empty<RadioButton>())
                : Silverlight.Host.Tree.Descendants(root).OfType<RadioButton>().Where(r => r.GroupName == GroupName);
            foreach (RadioButton other in group.ToList())
                if (other != this && other.IsChecked == true)
                    other.IsChecked = false;
        }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems) { RemovedItems = removedItems; AddedItems = addedItems; }
        public IList AddedItems { get; private set; }
        public IList RemovedItems { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>The items of an ItemsControl: its own list, or a view of its ItemsSource.</summary>
    public class ItemCollection : IList
    {
        private readonly ItemsControl owner;
        private readonly List<object> own = new List<object>();

        internal ItemCollection(ItemsControl owner) { this.owner = owner; }

        private IList<object> View { get { return null != owner.ItemsSource ? owner.ItemsSource.Cast<object>().ToList() : own; } }

        public object this[int index] { get { return View[index]; } set { Own(); owner.Release(own[index]); own[index] = value; owner.Adopt(value); owner.ItemsChanged(); } }
        public int Count { get { return View.Count; } }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return own; } }

        public int Add(object value) { Own(); own.Add(value); owner.Adopt(value); owner.ItemsChanged(); return own.Count - 1; }
        public void Insert(int index, object value) { Own(); own.Insert(index, value); owner.Adopt(value); owner.ItemsChanged(); }
        public void Remove(object value) { Own(); if (own.Remove(value)) { owner.Release(value); owner.ItemsChanged(); } }
        public void RemoveAt(int index) { Own(); object value = own[index]; own.RemoveAt(index); owner.Release(value); owner.ItemsChanged(); }
        public void Clear() { Own(); List<object> old = own.ToList(); own.Clear(); foreach (object value in old) owner.Release(value); owner.ItemsChanged(); }
        public bool Contains(object value) { return View.Contains(value); }
        public int IndexOf(object value) { return View.IndexOf(value); }
        public void CopyTo(Array array, int index) { ((ICollection)View.ToArray()).CopyTo(array, index); }
        public IEnumerator GetEnumerator() { return View.GetEnumerator(); }

        private void Own()
        {
            if (null != owner.ItemsSource) throw new InvalidOperationException("Operation not supported while ItemsSource is in use");
        }
    }

    public class ItemsControl : Control
    {
        private IEnumerable itemsSource;

        public ItemsControl() { Items = new ItemCollection(this); }

        public ItemCollection Items { get; private set; }

        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                ItemsChanged();
            }
        }

        public string DisplayMemberPath { get; set; }

        internal override IEnumerable<object> LogicalChildren { get { return Items.Cast<object>().Where(i => i is UIElement); } }

        internal virtual void ItemsChanged() { }
    }

    public class ComboBox : Selector
    {
    }

    public class ChildWindow : ContentControl
    {
        internal static readonly List<ChildWindow> Open = new List<ChildWindow>();
        private bool? dialogResult;

        public object Title { get; set; }

        public bool? DialogResult
        {
            get { return dialogResult; }
            set { dialogResult = value; Close(); }
        }

        public event EventHandler<CancelEventArgs> Closing;
        public event EventHandler Closed;

        public void Show()
        {
            if (Open.Contains(this)) return;
            Open.Add(this);
            SetLive(true);
        }

        public void Close()
        {
            var e = new CancelEventArgs();
            OnClosing(e);
            if (e.Cancel || !Open.Remove(this)) return;
            SetLive(false);
            // Closed follows once the closing animation has run.
            Dispatcher.BeginInvoke(() => OnClosed(EventArgs.Empty));
        }

        protected virtual void OnClosing(CancelEventArgs e) { if (null != Closing) Closing(this, e); }

        protected virtual void OnClosed(EventArgs e) { if (null != Closed) Closed(this, e); }
    }

    public class MediaElement : FrameworkElement
    {
        public bool AutoPlay { get; set; } = true;
        public Uri Source { get; set; }
        public TimeSpan Position { get; set; }
        public System.Windows.Media.MediaElementState CurrentState { get; private set; }
        public event RoutedEventHandler CurrentStateChanged;
        public event RoutedEventHandler MediaEnded;

        /// <summary>Plays the sound (one line printed) when AutoPlay is set; MediaEnded follows on the dispatcher.</summary>
        public void SetSource(System.IO.Stream stream)
        {
            // With AutoPlay off this stub ignores the stream, unlike Silverlight, which still
            // opens the media so that a later Play can start it. Play then only sets the state
            // here and MediaEnded never follows.
            if (!AutoPlay) return;
            Console.WriteLine("Sound: " + stream.Length + " bytes");
            Play();
            // MediaEnded follows on the next dispatcher turn whatever the length of the stream,
            // unlike Silverlight, which raises it when playback reaches the end. A Stop before
            // then leaves the state not Playing, so no MediaEnded is raised.
            Dispatcher.BeginInvoke(() =>
            {
                if (CurrentState != System.Windows.Media.MediaElementState.Playing) return;
                State(System.Windows.Media.MediaElementState.Stopped);
                if (null != MediaEnded) MediaEnded(this, new RoutedEventArgs { OriginalSource = this });
            });
        }

        public void Play() { State(System.Windows.Media.MediaElementState.Playing); }

        public void Stop() { State(System.Windows.Media.MediaElementState.Stopped); }

        private void State(System.Windows.Media.MediaElementState state)
        {
            CurrentState = state;
            if (null != CurrentStateChanged) CurrentStateChanged(this, new RoutedEventArgs { OriginalSource = this });
        }
    }
}

namespace System.Windows.Controls.Primitives
{
    public class ButtonBase : ContentControl
    {
        public event RoutedEventHandler Click;

        protected virtual void OnClick()
        {
            if (null != Click) Click(this, new RoutedEventArgs { OriginalSource = this });
        }

        /// <summary>What the automation peer and the user's click do: OnClick when enabled.</summary>
        internal void PerformClick()
        {
            if (IsEnabled) OnClick();
        }
    }

    public class ToggleButton : ButtonBase
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ToggleButton), new PropertyMetadata(false));

        public bool? IsChecked { get { return (bool?)GetValue(IsCheckedProperty); } set { SetValue(IsCheckedProperty, value); } }

        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;

        internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
        {
            base.OnValueChanged(dp, oldValue, newValue);
            if (dp != IsCheckedProperty) return;
            var e = new RoutedEventArgs { OriginalSource = this };
            // Setting IsChecked to null raises no event in this stub, unlike Silverlight, which
            // raises Indeterminate.
            if (true == (bool?)newValue)
            {
                AfterChecked();
                if (null != Checked) Checked(this, e);
            }
            else if (false == (bool?)newValue && null != Unchecked)
                Unchecked(this, e);
        }

        internal virtual void AfterChecked() { }

        protected override void OnClick()
        {
            OnToggle();
            base.OnClick();
        }

        protected virtual void OnToggle()
        {
            IsChecked = !(IsChecked == true);
        }
    }

    public class Selector : ItemsControl
    {
        private int selectedIndex = -1;
        private object selectedItem;

        public event SelectionChangedEventHandler SelectionChanged;

        public string SelectedValuePath { get; set; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { Select(value >= 0 && value < Items.Count ? value : -1); }
        }

        public object SelectedItem
        {
            get { return selectedItem; }
            set { Select(null == value ? -1 : Items.IndexOf(value)); }
        }

        public object SelectedValue
        {
            get { return ValueOf(selectedItem); }
            set
            {
                int index = -1;
                for (int i = 0; i < Items.Count && index < 0; i++)
                    if (Equals(ValueOf(Items[i]), value)) index = i;
                Select(index);
            }
        }

        private object ValueOf(object item)
        {
            if (null == item || string.IsNullOrEmpty(SelectedValuePath)) return item;
            Reflection.PropertyInfo property = item.GetType().GetProperty(SelectedValuePath);
            if (null != property) return property.GetValue(item, null);
            Reflection.FieldInfo field = item.GetType().GetField(SelectedValuePath);
            return null != field ? field.GetValue(item) : null;
        }

        internal void Select(int index)
        {
            object item = index >= 0 ? Items[index] : null;
            if (index == selectedIndex && Equals(item, selectedItem)) return;
            object old = selectedItem;
            selectedIndex = index;
            selectedItem = item;
            OnSelectionChanged(new SelectionChangedEventArgs(null == old ? new object[0] : new[] { old }, null == item ? new object[0] : new[] { item }));
        }

        protected virtual void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (null != SelectionChanged) SelectionChanged(this, e);
        }

        internal override void ItemsChanged()
        {
            // The selection follows its item; it is dropped when the item is gone.
            int index = null == selectedItem ? -1 : Items.IndexOf(selectedItem);
            if (index != selectedIndex) Select(index);
        }
    }
}
