/*
 * A questionnaire picker with a fixed list. On Loaded it binds a placeholder and a single start
 * entry and selects the placeholder. Selection changes send SelectedCode to the SelectionChanged
 * callback, and ReadOnly enables or disables the combo box.
 */
using QUASAREL.Common.Serialization;
using QUASAREL.Common.UI.Controls.NotificationDialog;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using QUASAREL.RC.CommunicatorContext.Common.Pages.Controls;
using QUASAREL.RC.CommunicatorContext.ServiceReference;
using QUASAREL.RC.Survey.Controls.Utilities;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace QUASAREL.RC.CommunicatorContext.Operators
{
    public partial class Questionnaire : QUASAREL.RC.CommunicatorContext.Common.Pages.Controls.Control
    {
        public delegate void SelectionChangedDelegate(string newSelectionCode);
        public SelectionChangedDelegate SelectionChanged;

        public Questionnaire()
        {
            InitializeComponent();

            if (DesignerProperties.IsInDesignTool) return;
        }

        /// <summary>
        /// Retrieves the selected code. Returns null if there is no selection.
        /// </summary>
        public string SelectedCode
        {
            get
            {
                if (null != this.comboBoxQuestionnaire.SelectedValue)
                    return (string)this.comboBoxQuestionnaire.SelectedValue;

                return null;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return !this.comboBoxQuestionnaire.IsEnabled;
            }
            set
            {
                this.comboBoxQuestionnaire.IsEnabled = !value;
            }
        }
        private void LoadData()
        {
            // The list is rebuilt on every Loaded, which replaces ItemsSource and resets the
            // choice to the placeholder.
            this.comboBoxQuestionnaire.ItemsSource = new Item[] {
                new Item {  Code = "", Name = "Select to start" }
                , new Item { Code = "Srv1", Name = "Start Questionnaire" }
            };
            // Selecting the placeholder raises the selection handler, so a subscriber is notified
            // right after each load.
            this.comboBoxQuestionnaire.SelectedIndex = 0;
        }

        private void Control_Loaded(object sender, RoutedEventArgs e)
        {
            if (DesignerProperties.IsInDesignTool) return;

            this.LoadData();
        }

        private void comboBoxQuestionnaire_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Nothing is sent when no callback has been assigned.
            if (null != this.SelectionChanged)
                this.SelectionChanged(this.SelectedCode);
        }

        /// <summary>
        /// One combo box row: Code is what a selection yields, and Name is the displayed text.
        /// </summary>
        public class Item
        {
            public string Name { get; set; }
            public string Code { get; set; }
        }
    }
}
