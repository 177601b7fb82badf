/*
 * A combo box of conversation classifications for a line. LoadClassifications starts an
 * asynchronous service request. The completion handler subscribed in the constructor deserializes
 * the reply and binds it. Each selection change reports the selected integer value to the
 * SelectionChanged callback. Errors from the service or from deserialization are shown through the
 * shared error message and are not thrown.
 */
using QUASAREL.Common;
using QUASAREL.Common.Serialization;
using QUASAREL.Common.UI.Controls.NotificationDialog;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Context;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation;
using QUASAREL.RC.CommunicatorContext.Common.Pages.Controls;
using QUASAREL.RC.CommunicatorContext.ServiceReference;
using System;
using System.Windows;
using System.Windows.Controls;

namespace QUASAREL.RC.CommunicatorContext.Operators
{
    public partial class CoversationClassification : QUASAREL.RC.CommunicatorContext.Common.Pages.Controls.Control
    {
        /// <summary>
        /// This is a callback field rather than an event; a subscriber that assigns it with =
        /// replaces any earlier callback.
        /// </summary>
        public delegate void SelectionChangedDelegate(int newSelection);
        public SelectionChangedDelegate SelectionChanged;
        public CoversationClassification()
        {
            InitializeComponent();

            if (System.ComponentModel.DesignerProperties.IsInDesignTool) return;

            // The completion handler is attached in the constructor, so it is in place before any
            // LoadClassifications call can complete.
            UtilitiesService.Classifications_GetByLineIdCompleted += new EventHandler<Classifications_GetByLineIdCompletedEventArgs>(UtilitiesService_Classifications_GetByLineIdCompleted);
        }

        /// <summary>
        /// Gets the selected classification/contact reason type.
        /// </summary>
        public int SelectedType
        {
            get
            {
                // Returns 0 when nothing is selected, so callers cannot tell no selection apart
                // from a classification whose value is 0.
                if (null != this.comboBoxClassification.SelectedValue)
                    return (int)this.comboBoxClassification.SelectedValue;

                return 0;
            }
        }

        public void LoadClassifications(int lineId)
        {
            // Only starts the call; the combo box is filled later in the completion handler.
            UtilitiesService.Classifications_GetByLineIdAsync(lineId);
        }

        private void Control_Loaded(object sender, RoutedEventArgs e)
        {
            if (System.ComponentModel.DesignerProperties.IsInDesignTool) return;
        }

        private void comboBoxClassification_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skipped when no callback has been assigned yet.
            if (null != this.SelectionChanged)
                this.SelectionChanged(this.SelectedType);
        }

        void UtilitiesService_Classifications_GetByLineIdCompleted(object sender, Classifications_GetByLineIdCompletedEventArgs e)
        {
            if (null != e.Error)
            {
                QUASAREL.RC.CommunicatorContext.Common.Pages.Controls.Control.ShowErrorMessage("Failed to retrieve classifications.", e.Error);
                return;
            }

            // A null result leaves the previously bound items in place.
            if (null == e.Result) return;

            try
            {
                // The reply arrives as text: its ToString is deserialized into a Classification
                // array, which replaces the whole ItemsSource.
                var classifications = QUASAREL.Common.Serialization.Functions.Deserialize<Classification[]>(e.Result.ToString());
                this.comboBoxClassification.ItemsSource = classifications;
            }
            catch (Exception x)
            {
                QUASAREL.RC.CommunicatorContext.Common.Pages.Controls.Control.ShowErrorMessage("Unexpected error occurred when retrieving classifications.", x);
            }
        }

    }
}
