// Stand-in for the Silverlight SDK DataGrid (System.Windows.Controls.Data): rows built from
// ItemsSource, one cell per column, template cells holding their content with the row item as
// DataContext, LoadingRow raised once per row, and selection.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;

namespace System.Windows.Controls
{
    public enum DataGridSelectionMode { Single, Extended }

    public class DataGridRowEventArgs : EventArgs
    {
        public DataGridRowEventArgs(DataGridRow row) { Row = row; }
        public DataGridRow Row { get; private set; }
    }

    public class DataGridRow : Control
    {
        internal int Index;
        internal readonly List<DataGridCell> Cells = new List<DataGridCell>();

        public int GetIndex() { return Index; }

        internal override IEnumerable<object> LogicalChildren { get { return Cells; } }
    }

    public class DataGridCell : ContentControl
    {
    }

    public abstract class DataGridColumn : DependencyObject
    {
        public object Header { get; set; }
        public bool IsReadOnly { get; set; }
        public double Width { get; set; }
        /// <summary>
        /// This is only stored. A Collapsed column still gets a cell in every row here, unlike
        /// Silverlight, which hides it.
        /// </summary>
        public Visibility Visibility { get; set; }
        internal DataGrid Owner;

        internal abstract FrameworkElement GenerateElement(object item);

        public FrameworkElement GetCellContent(object dataItem)
        {
            DataGridRow row = null == Owner ? null : Owner.Rows.FirstOrDefault(r => Equals(r.DataContext, dataItem));
            if (null == row) return null;
            return row.Cells[Owner.Columns.IndexOf(this)].Content as FrameworkElement;
        }

        public FrameworkElement GetCellContent(DataGridRow dataGridRow)
        {
            return dataGridRow.Cells[Owner.Columns.IndexOf(this)].Content as FrameworkElement;
        }
    }

    public class DataGridBoundColumn : DataGridColumn
    {
        public Binding Binding { get; set; }

        internal override FrameworkElement GenerateElement(object item)
        {
            object value = null == Binding ? item : Binding.Evaluate(item);
            // The text is read once, when the row is built. Later changes to the item's property
            // do not reach the cell as they would through a Silverlight binding.
            return new TextBlock { Text = null == value ? "" : value.ToString() };
        }
    }

    public class DataGridTextColumn : DataGridBoundColumn
    {
    }

    public class DataGridTemplateColumn : DataGridColumn
    {
        public DataTemplate CellTemplate { get; set; }

        internal override FrameworkElement GenerateElement(object item)
        {
            return null == CellTemplate ? null : CellTemplate.LoadContent() as FrameworkElement;
        }
    }

    public class DataGrid : Control
    {
        private IEnumerable itemsSource;
        private object selectedItem;
        internal readonly List<DataGridRow> Rows = new List<DataGridRow>();
        private readonly List<DataGridColumn> generated = new List<DataGridColumn>();

        public DataGrid()
        {
            var columns = new ObservableCollection<DataGridColumn>();
            columns.CollectionChanged += (s, e) => { foreach (DataGridColumn c in columns) c.Owner = this; Build(); };
            Columns = columns;
        }

        public ObservableCollection<DataGridColumn> Columns { get; private set; }
        public bool AutoGenerateColumns { get; set; } = true;
        public bool IsReadOnly { get; set; }
        /// <summary>
        /// This is only stored. The stub keeps one selected item in either mode and has no
        /// SelectedItems list for Extended selection.
        /// </summary>
        public DataGridSelectionMode SelectionMode { get; set; }

        public event EventHandler<DataGridRowEventArgs> LoadingRow;
        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// Assigning a different collection rebuilds the rows. Items later added to or removed from
        /// the same collection leave the rows as they are, whereas Silverlight follows the
        /// collection's change notifications.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                // As a dependency property: the same collection again changes nothing.
                if (ReferenceEquals(itemsSource, value)) return;
                itemsSource = value;
                Build();
            }
        }

        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                object item = null != value && Items.Contains(value) ? value : null;
                if (Equals(item, selectedItem)) return;
                object old = selectedItem;
                selectedItem = item;
                if (null != SelectionChanged)
                    SelectionChanged(this, new SelectionChangedEventArgs(null == old ? new object[0] : new[] { old }, null == item ? new object[0] : new[] { item }));
            }
        }

        public int SelectedIndex
        {
            get { return null == selectedItem ? -1 : Items.IndexOf(selectedItem); }
            set { SelectedItem = value >= 0 && value < Items.Count ? Items[value] : null; }
        }

        internal List<object> Items { get { return null == itemsSource ? new List<object>() : itemsSource.Cast<object>().ToList(); } }

        /// <summary>The columns shown: the declared ones, then those generated from the item type.</summary>
        internal IEnumerable<DataGridColumn> AllColumns { get { return Columns.Concat(generated); } }

        internal override IEnumerable<object> LogicalChildren { get { return Rows; } }

        private void Build()
        {
            foreach (DataGridRow row in Rows) Release(row);
            Rows.Clear();
            generated.Clear();
            List<object> items = Items;
            if (AutoGenerateColumns && items.Count > 0)
                foreach (Reflection.PropertyInfo property in items[0].GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
                    generated.Add(new DataGridTextColumn { Header = property.Name, Binding = new Binding(property.Name), Owner = this });
            for (int i = 0; i < items.Count; i++)
            {
                var row = new DataGridRow { Index = i, DataContext = items[i] };
                foreach (DataGridColumn column in AllColumns)
                {
                    var cell = new DataGridCell { DataContext = items[i] };
                    cell.Content = column.GenerateElement(items[i]);
                    row.Cells.Add(cell);
                    row.Adopt(cell);
                }
                Rows.Add(row);
                Adopt(row);
                // LoadingRow fires for every item each time the grid is rebuilt, whereas
                // Silverlight raises it only for rows as they are realized for display.
                if (null != LoadingRow) LoadingRow(this, new DataGridRowEventArgs(row));
            }
            if (null != selectedItem && !items.Contains(selectedItem)) SelectedItem = null;
        }
    }
}

namespace System.Windows.Data
{
    public class Binding
    {
        public Binding() { }
        public Binding(string path) { Path = new PropertyPath(path); }
        public PropertyPath Path { get; set; }

        internal object Evaluate(object item)
        {
            if (null == Path || string.IsNullOrEmpty(Path.Path)) return item;
            foreach (string name in Path.Path.Split('.'))
            {
                if (null == item) return null;
                Reflection.PropertyInfo property = item.GetType().GetProperty(name);
                item = null == property ? null : property.GetValue(item, null);
            }
            return item;
        }
    }
}

namespace System.Windows
{
    public class PropertyPath
    {
        public PropertyPath(string path) { Path = path; }
        public string Path { get; private set; }
    }
}
