/*
 * A survey picker. When the control is loaded it shows a progress indicator and asks the survey
 * service for all surveys. It then fills the combo box with a leading placeholder followed by one
 * entry per survey. Selection changes report SelectedID through SelectionChanged, and the request
 * button raises RequestCustomerSurvey. ReadOnly disables the list and the button together.
 */
using QUASAREL.Common.Serialization;
using QUASAREL.Common.UI.Controls.NotificationDialog;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using QUASAREL.RC.CommunicatorContext.Common.Pages.Controls;
using QUASAREL.RC.CommunicatorContext.ServiceReference;
using QUASAREL.RC.Survey.Controls.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace QUASAREL.RC.CommunicatorContext.Operators
{
    public partial class CustomerSurvey : QUASAREL.RC.CommunicatorContext.Common.Pages.Controls.Control
    {
        /// <summary>
        /// A real event, unlike the SelectionChanged callback field below, which callers set
        /// directly.
        /// </summary>
        public event EventHandler<RequestCustomerSurveyArgs> RequestCustomerSurvey;
        public delegate void SelectionChangedDelegate(int? newSelectionID);
        public SelectionChangedDelegate SelectionChanged;

        public CustomerSurvey()
        {
            InitializeComponent();

            if (DesignerProperties.IsInDesignTool) return;

            // Subscribed in the constructor, so the reply to the request LoadData sends at Loaded
            // always has a handler.
            UtilitiesServiceSurvey.Survey_GetAllCompleted += new EventHandler<Survey.Controls.Utilities.Survey_GetAllCompletedEventArgs>(UtilitiesServiceSurvey_Survey_GetAllCompleted);
        }

        /// <summary>
        /// Retrieves the selected ID. Returns null if there is no selection.
        /// </summary>
        public int? SelectedID
        {
            get
            {
                if (null != this.comboBoxCustomerSurvey.SelectedValue)
                    return (int?)this.comboBoxCustomerSurvey.SelectedValue;

                return null;
            }
        }

        public bool ReadOnly
        {
            get
            {
                // The getter reads only the combo box; the setter always changes the combo box and
                // the button together, so they stay in step.
                return !this.comboBoxCustomerSurvey.IsEnabled;
            }
            set
            {
                this.comboBoxCustomerSurvey.IsEnabled = !value;
                this.buttonRequestCustomerSurvey.IsEnabled = !value;
            }
        }
        private void LoadData()
        {
            // The indicator is attached to the combo box and is cleared first thing in the
            // completion handler, on success or failure.
            ProgressDialog.InProgress(this.comboBoxCustomerSurvey, "Loading Survey");

            UtilitiesServiceSurvey.Survey_GetAllAsync(0, 0, 1);
        }

        private void Control_Loaded(object sender, RoutedEventArgs e)
        {
            if (DesignerProperties.IsInDesignTool) return;

            // Loading runs on Loaded, so each time the control enters the visual tree the list is
            // requested and rebuilt again.
            this.LoadData();
        }

        private void comboBoxCustomerSurvey_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (null != this.SelectionChanged)
                this.SelectionChanged(this.SelectedID);
        }

        private void buttonRequestCustomerSurvey_Click(object sender, RoutedEventArgs e)
        {
            // The sender passed is the button, not this control, and the arguments carry no data.
            if (null != this.RequestCustomerSurvey)
                this.RequestCustomerSurvey(this.buttonRequestCustomerSurvey, new RequestCustomerSurveyArgs());
        }

        private void UtilitiesServiceSurvey_Survey_GetAllCompleted(object sender, Survey_GetAllCompletedEventArgs e)
        {
            ProgressDialog.Completed(this.comboBoxCustomerSurvey);

            if (null != e.Error)
            {
                QUASAREL.RC.CommunicatorContext.Common.Pages.Controls.Control.ShowErrorMessage("Failed to get survey.", e.Error);
                return;
            }

            try
            {
                // The result text is deserialized into SurveyInfo items; any failure from parsing
                // through binding is caught and shown with the exception's message appended.
                var surveys = QUASAREL.Common.Serialization.Functions.Deserialize<SurveyInfo[]>(e.Result.ToString());
                var items = new List<Item>();
                // The placeholder with a null ID goes first, so the list opens on a prompt instead
                // of a real survey.
                items.Add(new Item { ID = null, Name = "Select to start" });
                foreach (SurveyInfo s in surveys)
                {
                    items.Add(new Item { ID = s.ID, Name = s.Name });
                }
                this.comboBoxCustomerSurvey.ItemsSource = items.ToArray();
                // Selecting index 0 raises the selection handler, so subscribers are notified with
                // the placeholder's selection after each load.
                this.comboBoxCustomerSurvey.SelectedIndex = 0;
            }
            catch (Exception x)
            {
                QUASAREL.RC.CommunicatorContext.Common.Pages.Controls.Control.ShowErrorMessage("Failed to get customer surveys. " + x.Message);
            }
        }

        public class RequestCustomerSurveyArgs : EventArgs { }
    
        /// <summary>
        /// One combo box row: a null ID marks the placeholder, and Name is the displayed text.
        /// </summary>
        public class Item
        {
            public int? ID { get; set; }
            public string Name { get; set; }
        }
    }
}
