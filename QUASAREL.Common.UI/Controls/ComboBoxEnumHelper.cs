/*
 * Binds a ComboBox to the values of an enum type, so callers read and set the selection as
 * nullable enum values rather than as indexes. Populate clears the box and fills it with one item
 * per enum value, optionally after a value-less spacer item. Items lazily copies the box's items
 * into a cache that only Clear resets; SelectedValue, HasEmpty and ClearSelection all search that
 * array and then select through the SelectedIndex proxy. Each item shows the StringEnum text for
 * its value, falling back to the enum name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace QUASAREL.Common.UI.Controls
{
    // Wrapper class to ease type usage.
    // TEnum must be an enumerated type.

    public class ComboBoxEnumHelper<TEnum> where TEnum : struct, IConvertible, IComparable, IFormattable
    {
        // Wrapped ComboBox
        private ComboBox comboBox = null;

        /// <summary>
        /// Throws at construction time when TEnum is not an enum, since the generic constraint
        /// alone accepts any such struct.
        /// </summary>
        public ComboBoxEnumHelper(ComboBox comboBox)
        {
            Verify.Reference(comboBox, "comboBox");
            CheckTEnumTypePredicate();
            this.comboBox = comboBox;
        }

        // Check if Items array has an initial empty item
        public bool HasEmpty
        {
            get
            {
                // Only a value-less item in position 0 counts as the spacer; an empty combo box
                // gives false.
                if (Items.Length > 0 && !Items[0].HasValue)
                    return true;
                else
                    return false;
            }
        }

        // Array with comboBox items with underlying TEnum (wrapped as nullable)
        private List<ComboBoxItem> itemsCached = null;

        public ComboBoxItem[] Items
        {
            get
            {
                // Update cache
                if (null == itemsCached)
                {
                    // The cache holds the items present at the first read after Clear; the foreach
                    // casts each entry to the nested ComboBoxItem type, so any other object in the
                    // box throws InvalidCastException.
                    itemsCached = new List<ComboBoxItem>();

                    foreach (ComboBoxItem cbItem in comboBox.Items)
                        itemsCached.Add(cbItem);
                }
                return itemsCached.ToArray();
            }
        }

        public TEnum? SelectedValue
        {
            get 
            {
                ComboBoxItem item = SelectedItem;
                // A selected spacer item also yields null, because its Value is null.
                return (null == item) ? (TEnum?)null : item.Value; 
            }
            set
            {
                if (!value.HasValue)
                {
                    if (HasEmpty)
                    {
                        // Select the first empty/spacer item
                        SelectedIndex = 0;
                    }
                    else
                    {
                        // Empty
                        SelectedIndex = -1;
                    }
                }
                else
                {
                    // Get entry corresponding to the requested enum value
                    for (int i = 0; i < Items.Length; i++)
                        if (Items[i].Value.HasValue && Items[i].Value.Value.Equals(value.Value))
                        {
                            SelectedIndex = i;
                            break;
                        }
                }
            }
        }

        public ComboBoxItem SelectedItem
        {
            get
            {
                // Returns null when nothing is selected or the selection is not of the nested item
                // type.
                return comboBox.SelectedItem as ComboBoxItem;
            }
            set
            {
                comboBox.SelectedItem = value;
            }
        }

        // proxy to ComboBox.SelectedIndex
        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value; }
        }

        private void CheckTEnumTypePredicate()
        {
            if (!typeof(TEnum).IsEnum)
                throw new NotSupportedException("TEnum must be an enumerated type");
        }

        // Clear selection
        public void ClearSelection()
        {
            if (HasEmpty)
            {
                // Empty spacer
                SelectedIndex = 0;
            }
            else
            {
                // Empty
                SelectedIndex = -1;
            }
        }

        // Clear content
        public void Clear()
        {
            // Drops the cache first so the next Items read rebuilds it from the box's new
            // contents.
            itemsCached = null;

            // Remove items, clears comboBox!
            comboBox.Items.Clear();
        }

        // Populate ComboBox with the enum values
        public void Populate(bool addEmpty = false)
        {
            Clear();

            ComboBoxItem item = null;

            if (addEmpty)
            {
                // A null value leaves both Text and Value null, which makes this the spacer item.
                item = new ComboBoxItem(null);

                // Add empty
                comboBox.Items.Add(item);
            }

            foreach (TEnum e in Values.Enum<TEnum>.EnumValues)
            {
                item = new ComboBoxItem(e);
                comboBox.Items.Add(item);
            }
        }

        public class ComboBoxItem
        {
            /// <summary>
            /// Only non-null values get display text, looked up from StringEnum by the value's enum
            /// name.
            /// </summary>
            public ComboBoxItem(TEnum? value)
            {
                Text = null;
                Value = null;

                if (value != null)
                {
                    StringEnum stringEnum = new StringEnum(typeof(TEnum));
                    Text = stringEnum.GetStringValue(value.ToString());
                    Value = value;
                }
            }

            public string Text { get; private set; }

            public TEnum? Value { get; private set; }

            public bool HasValue
            {
                get { return Value != null; }
            }

            // Display
            public override string ToString()
            {
                // Display the StringEnum description only if defined
                if (!HasValue)
                {
                    // A spacer with no usable text displays a single space.
                    if (Verify.String(Text))
                        return Text;
                    else
                        return " ";
                }
                else
                {
                    if (Verify.String(Text))
                        return Text;
                    else
                        return Value.Value.ToString();
                }
            }
        }
    }
}
