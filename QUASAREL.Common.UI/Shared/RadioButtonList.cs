/*
 * Vertical list of radio buttons with single selection, each bound to a ListItem. Add creates a
 * button in a group named by this list's GUID and keeps two parallel lists, buttons and items, in
 * the same order, so an index in one finds its partner in the other. The selection is never
 * stored; SelectedIndex, SelectedItem and SelectedValue rescan the buttons for the checked one
 * each time. Check changes are reported through the SelectedIndexChanged delegate with the index
 * read at that moment. Enumerating the control yields the ListItems in insertion order.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;

namespace QUASAREL.Common.UI.Shared
{
    public class RadioButtonList : UserControl, IEnumerable<ListItem>
    {
        public class SelectedIndexChangedEventArgs : EventArgs
        {
            /// <summary>
            /// A null index means no button is checked.
            /// </summary>
            public SelectedIndexChangedEventArgs(int? selectedIndex)
            {
                SelectedIndex = selectedIndex;
            }

            public int? SelectedIndex { get; private set; }
        }

        public delegate void SelectedIndexChangedDlg(RadioButtonList sender, SelectedIndexChangedEventArgs e);
        /// <summary>
        /// A public delegate field; assigning it replaces any earlier handler.
        /// </summary>
        public SelectedIndexChangedDlg SelectedIndexChanged;

        /// <summary>
        /// A fresh GUID per instance keeps two lists on one page from sharing a radio group.
        /// </summary>
        private string groupName = Guid.NewGuid().ToString();
        private double itemsMargin = 3;
        private StackPanel stackPanel = new StackPanel();

        /// <summary>
        /// Index i in radioButtonList and items always refers to the same entry; Add and Clear
        /// update both together.
        /// </summary>
        private List<RadioButton> radioButtonList = new List<RadioButton>();
        private List<ListItem> items = new List<ListItem>();

        public RadioButtonList()
        {
            ItemsMargin = 2;

            stackPanel.VerticalAlignment = VerticalAlignment.Stretch;
            stackPanel.HorizontalAlignment = HorizontalAlignment.Stretch;
            stackPanel.Orientation = System.Windows.Controls.Orientation.Vertical;
            this.Content = stackPanel;

            if (DesignerProperties.IsInDesignTool == true)
            {
                Add(new ListItem("1", "Radiobutton1"));
                Add(new ListItem("2", "Radiobutton2"));
            }
        }

        public string GroupName { get { return groupName; } }

        public double ItemsMargin
        {
            get { return itemsMargin; }
            set 
            { 
                itemsMargin = value;
                foreach (RadioButton radioButton in radioButtonList)
                    radioButton.Margin = ItemsInternalComputedMargin;
            }
        }

        private Thickness ItemsInternalComputedMargin
        {
            get { return new Thickness(0, itemsMargin, 0, itemsMargin); }
        }

        public int? SelectedIndex
        {
            get
            {
                // Returns the first checked button's index, or null when none is checked.
                for (int i = 0; i < items.Count; i++)
                {
                    RadioButton radioButton = radioButtonList[i];
                    if (radioButton.IsChecked.HasValue && radioButton.IsChecked.Value)
                        return i;
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    ClearSelection();
                }
                else
                {
                    VerifyIndexRange(value.Value);
                    // The shared group name makes the framework uncheck the previously checked
                    // button.
                    radioButtonList[value.Value].IsChecked = true;
                }
            }
        }

        public int ItemsCount { get { return items.Count; } }

        public ListItem this[int index]
        {
            get 
            {
                VerifyIndexRange(index);
                return items[index];
            }
        }

        public ListItem SelectedItem
        {
            get
            {
                int? i = SelectedIndex;
                if (null != i)
                    return items[i.Value];
                else
                    return null;
            }
        }

        /// <summary>
        /// If no item had the SelectedValue, return null
        /// </summary>
        public object SelectedValue
        {
            get
            {
                ListItem li = SelectedItem;
                return (li != null) ? li.Value : null;
            }
            set
            {
                if (null == value)
                {
                    ClearSelection();
                }
                else
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        // Compared with Equals on the requested value; the first match wins, and
                        // no match leaves the current selection unchanged.
                        if (value.Equals(items[i].Value))
                        {
                            SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        private void VerifyIndexRange(int index)
        {
            Verify.Condition(index >= 0 && index < ItemsCount, "Index out of bounds");
        }

        private void NotifySelectedIndexChanged()
        {
            // Reads SelectedIndex when raised, so the event carries the selection at that moment.
            if (null != SelectedIndexChanged)
                SelectedIndexChanged(this, new SelectedIndexChangedEventArgs(SelectedIndex));
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public IEnumerator<ListItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void Add(ListItem item, bool selected)
        {
            // Rejects a null item through Verify.Reference before any button is created.
            Verify.Reference(item, "item");

            RadioButton radioButton = new RadioButton();
            radioButton.VerticalAlignment = VerticalAlignment.Center;
            radioButton.HorizontalAlignment = HorizontalAlignment.Left;
            // Hack : Center the radiobutton vertically since we're using a StackPanel.

            radioButton.IsChecked = selected; // Must be before set GroupName
            radioButton.Content = item.Text;
            // By default, the group is set to each RadioButton parent, ie the StackPanel
            radioButton.GroupName = GroupName;

            radioButton.Margin = ItemsInternalComputedMargin;

            // Handlers are attached after IsChecked is set, so an item added as selected raises no
            // event.
            radioButton.Checked += new RoutedEventHandler(radio_Checked);
            radioButton.Unchecked += new RoutedEventHandler(radio_Unchecked);

            radioButtonList.Add(radioButton);
            items.Add(item);
            stackPanel.Children.Add(radioButton);
        }

        public void Add(ListItem item)
        {
            // Adds the item unselected.
            Add(item, false);
        }

        public void Clear()
        {
            foreach (RadioButton radioButton in radioButtonList)
            {
                radioButton.Checked -= new RoutedEventHandler(radio_Checked);
                radioButton.Unchecked -= new RoutedEventHandler(radio_Unchecked);
                // Removing a RadioButton from StackPanel keeps the GroupName
                // reset it to avoid
                radioButton.GroupName = Guid.NewGuid().ToString();
            }

            // The button list is cleared after the loop above has detached every handler.
            radioButtonList.Clear();
            items.Clear();
            stackPanel.Children.Clear();
        }

        public void ClearSelection()
        {
            foreach (RadioButton radio in radioButtonList)
            {
                // Only checked buttons are touched; each uncheck fires radio_Unchecked, and once
                // none remain checked that reports a null index.
                if (radio.IsChecked.HasValue && radio.IsChecked.Value)
                    radio.IsChecked = false;
            }
        }

        private void radio_Checked(object sender, RoutedEventArgs e)
        {
            // Every check raises the event, including one made through the SelectedIndex or
            // SelectedValue setters.
            NotifySelectedIndexChanged();
        }

        private void radio_Unchecked(object sender, RoutedEventArgs e)
        {
            // An uncheck while another button is still checked raises nothing; only reaching no
            // selection reports here.
            if (!SelectedIndex.HasValue)
                NotifySelectedIndexChanged();
        }
    }
}
