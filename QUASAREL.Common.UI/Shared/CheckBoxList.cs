/*
 * Vertical list of check boxes, each tied to a caller-supplied user data object. Add builds a box,
 * stores it in the mapping dictionary and adds it to the stack panel, and the per-box handlers
 * forward each check change to OnChecked or OnUnChecked with a one-element array. SelectAll and
 * ClearSelection can instead detach those handlers, change every box and send a single callback
 * with all changed values before reattaching them. Margins and selected values are derived from
 * the same dictionary.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace QUASAREL.Common.UI.Shared
{
    public class CheckBoxList : UserControl
    {
        /// <summary>
        /// Both callbacks are plain public fields, so assigning one replaces any earlier
        /// subscriber.
        /// </summary>
        public delegate void Checked(object[] userData);
        public Checked OnChecked = null;

        public delegate void UnChecked(object[] userData);
        public UnChecked OnUnChecked = null;

        /// <summary>
        /// Keys are the boxes themselves, so two items may share the same user data.
        /// </summary>
        private Dictionary<CheckBox, object> mapping = new Dictionary<CheckBox, object>();
        private string groupName = Guid.NewGuid().ToString();
        private double itemsMargin = 3;
        private StackPanel stackPanel = new StackPanel();

        public CheckBoxList()
        {
            // The list is still empty here, so this only replaces the field's initial value of 3.
            ItemsMargin = 2;

            stackPanel.VerticalAlignment = VerticalAlignment.Stretch;
            stackPanel.HorizontalAlignment = HorizontalAlignment.Stretch;
            stackPanel.Orientation = System.Windows.Controls.Orientation.Vertical;
            this.Content = stackPanel;

            if (DesignerProperties.IsInDesignTool == true)
            {
                Add("1", "Check Box 1");
                Add("2", "Check Box 2");
            }
        }

        public string GroupName { get { return groupName; } }

        public double ItemsMargin
        {
            get { return itemsMargin; }
            set 
            { 
                itemsMargin = value;
                // Reapplies the margin to every existing box, not just to later ones.
                foreach (CheckBox checkBox in mapping.Keys)
                    checkBox.Margin = ItemsInternalComputedMargin;
            }
        }

        private Thickness ItemsInternalComputedMargin
        {
            // Margin is vertical only: with the default of 2, each box gets 2 above and 2 below,
            // so neighbours sit 4 apart.
            get { return new Thickness(0, itemsMargin, 0, itemsMargin); }
        }

        public int ItemsCount { get { return mapping.Values.Count; } }

        public object[] SelectedValues
        {
            get
            {
                List<object> l = new List<object>();
                foreach (CheckBox checkBox in mapping.Keys)
                    if (checkBox.IsChecked.HasValue && checkBox.IsChecked.Value)
                        l.Add(mapping[checkBox]);
                return l.ToArray();
            }
        }

        private void VerifyIndexRange(int index)
        {
            Verify.Condition(index >= 0 && index < ItemsCount, "Index out of bounds");
        }

        public void Add(object userData, string label, bool selected = false)
        {
            Verify.String(label, "label");

            CheckBox checkBox = new CheckBox();
            checkBox.VerticalAlignment = VerticalAlignment.Center;
            checkBox.HorizontalAlignment = HorizontalAlignment.Left;
            // Hack : Center the checkbox vertically since we're using a StackPanel.

            checkBox.IsChecked = selected;
            checkBox.Content = label;

            checkBox.Margin = ItemsInternalComputedMargin;

            checkBox.Checked += new RoutedEventHandler(checkBox_Checked);
            checkBox.Unchecked += new RoutedEventHandler(checkBox_Unchecked);

            mapping.Add(checkBox, userData);
            stackPanel.Children.Add(checkBox);
        }

        public void Clear()
        {
            mapping.Clear();
            stackPanel.Children.Clear();
        }

        /// <summary>
        /// Example with three boxes, one already checked: with notifyOnce OnChecked fires once with
        /// two values, without it twice with one value each. With notifyOnce the callback fires
        /// even when nothing changed, with an empty array.
        /// </summary>
        public void SelectAll(bool notifyOnce)
        {
            if (notifyOnce)
                RemoveCheckEventHandlers();

            List<object> l = new List<object>();

            foreach (CheckBox checkBox in mapping.Keys)
            {
                if (!Misc.IsChecked(checkBox))
                {
                    checkBox.IsChecked = true;
                    if (notifyOnce)
                        l.Add(mapping[checkBox]);
                }
            }

            if (notifyOnce)
            {
                if (null != OnChecked)
                    OnChecked(l.ToArray());
                // Reattaching must come after the loop, or each box would also report its own
                // change.
                AddCheckEventHandlers();
            }
        }

        public void ClearSelection(bool notifyOnce)
        {
            if (notifyOnce)
                RemoveCheckEventHandlers();

            List<object> l = new List<object>();

            foreach (CheckBox checkBox in mapping.Keys)
            {
                if (Misc.IsChecked(checkBox))
                {
                    checkBox.IsChecked = false;
                    if (notifyOnce)
                        l.Add(mapping[checkBox]);
                }
            }

            if (notifyOnce)
            {
                if (null != OnUnChecked)
                    OnUnChecked(l.ToArray());
                AddCheckEventHandlers();
            }
        }

        public void RemoveCheckEventHandlers()
        {
            foreach (CheckBox checkBox in mapping.Keys)
            {
                // Removal works with a fresh delegate because delegates with the same target and
                // method compare equal; calling AddCheckEventHandlers twice would subscribe twice.
                checkBox.Checked -= new RoutedEventHandler(checkBox_Checked);
                checkBox.Unchecked -= new RoutedEventHandler(checkBox_Unchecked);
            }
        }

        public void AddCheckEventHandlers()
        {
            foreach (CheckBox checkBox in mapping.Keys)
            {
                checkBox.Checked += new RoutedEventHandler(checkBox_Checked);
                checkBox.Unchecked += new RoutedEventHandler(checkBox_Unchecked);
            }
        }

        private void checkBox_Checked(object sender, RoutedEventArgs e)
        {
            // The sender is one of the boxes created in Add, so it is found in the mapping.
            if (null != OnChecked)
                OnChecked(new object[1] { mapping[(CheckBox)sender] });
        }

        private void checkBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (null != OnUnChecked)
                OnUnChecked(new object[1] { mapping[(CheckBox)sender] });
        }
    }
}
