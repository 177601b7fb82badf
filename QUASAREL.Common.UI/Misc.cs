/*
 * Helpers for reading check state and for building table-like Grid layouts in code. The table
 * helpers each add new elements to a grid cell: tinted row backgrounds, bordered heading cells and
 * splitter cells, optionally with a text block over them. ClearAllChildren removes what was placed
 * in a given cell.
 */
using System.Windows.Controls;
using System.Windows;
using System.Linq;
using System.Windows.Media;
using System.Windows.Shapes;

namespace QUASAREL.Common.UI
{
    // Misc functionality when using Silverlight
    public static class Misc
    {
        /// <summary>
        /// Return true if the Checkbox is checked
        /// </summary>
        /// <param name="checkBox"></param>
        public static bool IsChecked(CheckBox checkBox)
        {
            // IsChecked is a nullable bool, so the indeterminate null state counts as unchecked.
            return (checkBox.IsChecked.HasValue && checkBox.IsChecked.Value);
        }
        
        /// <summary>
        /// Return true if the RadioButton is checked
        /// </summary>
        /// <param name="radioButton"></param>
        /// <returns></returns>
        public static bool IsChecked(RadioButton radioButton)
        {
            return (radioButton.IsChecked.HasValue && radioButton.IsChecked.Value);
        }

        /// <summary>
        /// Given a grid control, remove matching column / row pairs
        /// </summary>
        /// <param name="grid">The grid to remove from</param>
        /// <param name="columnIndex">Column index to start removing at</param>
        /// <param name="rowIndex">Row index to remove from</param>
        public static void ClearAllChildren( Grid grid, int columnIndex, int rowIndex )
        {
            UIElement toRemove;
            // The query is re-run after each removal because the children collection cannot change
            // while it is being enumerated; the loop ends when no child sits at exactly this
            // column and row.
            while (null != (toRemove = grid.Children.Where(x => Grid.GetColumn(x as FrameworkElement) == columnIndex && Grid.GetRow(x as FrameworkElement) == rowIndex).FirstOrDefault()))
            {
                grid.Children.Remove(toRemove);
            }
        }

        public static void SetTableRowAlternateBackground(Grid grid, bool firstLevel, bool alternate, int rowIndex, int columnIndex, int columnSpan)
        {
            Rectangle rect = new Rectangle();
            rect.VerticalAlignment = VerticalAlignment.Stretch;
            rect.HorizontalAlignment = HorizontalAlignment.Stretch;
            rect.Margin = new Thickness( 5, 0, 5, 0 );
            // Four tint choices: first-level rows alternate purple and green, deeper rows yellow
            // and blue.
            if (firstLevel)
                rect.Fill = new SolidColorBrush(alternate ? Colors.Purple : Colors.Green);
            else
                rect.Fill = new SolidColorBrush(alternate ? Colors.Yellow : Colors.Blue);
            // A 0.1 opacity keeps the tint faint.
            rect.Fill.Opacity = 0.1;
            grid.Children.Add(rect);
            Grid.SetRow(rect, rowIndex);
            // The rectangle starts at column 0 and covers columnSpan columns, with a 5-unit margin
            // left and right.
            Grid.SetColumn(rect, 0);
            Grid.SetColumnSpan(rect, columnSpan);
        }

        public static void SetTableHeading(Grid grid, int columnIndex, int rowIndex = 0)
        {
            Border b = new Border();
            b.BorderThickness = new Thickness(1);
            b.BorderBrush = new SolidColorBrush(Colors.Gray);
            b.VerticalAlignment = VerticalAlignment.Stretch;
            b.HorizontalAlignment = HorizontalAlignment.Stretch;
            b.Background = new SolidColorBrush(Colors.LightGray);
            // Half opacity applies to the background brush only, not the border.
            b.Background.Opacity = 0.5;
            grid.Children.Add(b);
            Grid.SetRow(b, rowIndex);
            Grid.SetColumn(b, columnIndex);
        }

        public static void SetTableSectionSplitter(Grid grid, int columnIndex, int rowIndex)
        {
            Border b = new Border();
            b.BorderThickness = new Thickness(1);
            b.BorderBrush = new SolidColorBrush(Colors.White);
            b.VerticalAlignment = VerticalAlignment.Stretch;
            b.HorizontalAlignment = HorizontalAlignment.Stretch;
            // Unlike the heading, the splitter has a white border and a fully opaque light gray
            // background.
            b.Background = new SolidColorBrush(Colors.LightGray);
            grid.Children.Add(b);
            Grid.SetRow(b, rowIndex);
            Grid.SetColumn(b, columnIndex);
        }

        public static void SetTableSectionSplitter(Grid grid, string text, int columnIndex, int rowIndex)
        {
            // The border is added before the text block, so with equal z-order the text draws
            // above it in the same cell.
            SetTableSectionSplitter(grid, columnIndex, rowIndex);
            // Text is only added when Verify.String accepts it; otherwise the cell holds just the
            // border.
            if (Verify.String(text))
            {
                TextBlock tx = new TextBlock();
                tx.Foreground = new SolidColorBrush(Colors.Blue);
                tx.Text = text;
                tx.VerticalAlignment = VerticalAlignment.Top;
                tx.HorizontalAlignment = HorizontalAlignment.Left;
                grid.Children.Add(tx);
                Grid.SetRow(tx, rowIndex);
                Grid.SetColumn(tx, columnIndex);
            }
        }

        /// <summary>
        /// Same layering as the splitter overload, with bold black text; rowIndex defaults to 0 for
        /// a single heading row.
        /// </summary>
        public static void SetTableHeading(Grid grid, int columnIndex, string headingText, int rowIndex = 0)
        {
            SetTableHeading(grid, columnIndex, rowIndex);
            if (Verify.String(headingText))
            {
                TextBlock tx = new TextBlock();
                tx.Foreground = new SolidColorBrush(Colors.Black);
                tx.Text = headingText;
                tx.FontWeight = FontWeights.Bold;
                tx.VerticalAlignment = VerticalAlignment.Top;
                tx.HorizontalAlignment = HorizontalAlignment.Left;
                grid.Children.Add(tx);
                Grid.SetRow(tx, rowIndex);
                Grid.SetColumn(tx, columnIndex);
            }
        }
	}
}
