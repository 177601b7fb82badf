/*
 * Lets an operator look up contacts by first name, last name, postal code, phone number and policy
 * number through an asynchronous service call, then open a chosen result. Clicking Search disables
 * the button, clears the grid and asks the service for one more row than MaxResults. The
 * completion handler, registered in the constructor outside the designer, restores the button,
 * turns the returned text into BeneficiaryInfo entries and shows the overflow label when more than
 * MaxResults arrive. Picking a row with the button or a double click raises OpenParty and opens a
 * browser window keyed by party or applicant ID.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Browser;
using System.ComponentModel;

using QUASAREL.CC.HW.Views;
using QUASAREL.RC.CommunicatorContext.ServiceReference;
using QUASAREL.RC.CommunicatorContext.Common.Pages.Controls;

namespace QUASAREL.RC.CommunicatorContext.Operators
{
    public partial class Search : QUASAREL.RC.CommunicatorContext.Common.Pages.Controls.Control
    {
        /// <summary>
        /// The service is asked for MaxResults + 1 rows, so getting back more than MaxResults shows
        /// there are more matches without needing a separate count.
        /// </summary>
        public const int MaxResults = 50;

        public delegate void OpenPartyDelegate(BeneficiaryInfo beneficiaryInfo);
        /// <summary>
        /// Optional callback that receives the selected entry before any browser window opens; when
        /// it is null, nothing is notified.
        /// </summary>
        public OpenPartyDelegate OpenParty;

        public Search()
        {
            InitializeComponent();

            labelMoreResultsBottom.Content = string.Format("More than {0} results, please refine your search criteria!", MaxResults);

            // The completion handler is only attached at run time, so in the designer no search
            // result is ever handled.
            if (!DesignerProperties.IsInDesignTool)
            {
                // Register data bindings.
                this.UtilitiesService.HW_Contact_SearchCompleted += new EventHandler<HW_Contact_SearchCompletedEventArgs>(HW_Contact_Search_Completed);
            }
        }

        /// <summary>
        /// Called both before a search and when results arrive, so stale rows and the overflow
        /// label never carry over to the next result set.
        /// </summary>
        public void Clear()
        {
            dataGridHighwayResults.ItemsSource = null;

            labelMoreResultsBottom.Visibility = Visibility.Collapsed;
        }

        private void OpenSelectedParty()
        {
            BeneficiaryInfo beneficiaryInfo = (BeneficiaryInfo)dataGridHighwayResults.SelectedItem;

            if (null == beneficiaryInfo)
            {
                ShowErrorMessage("Please select a result entry");
            }
            else
            {
                // The listener is notified even when neither ID turns out to be usable and no
                // window opens.
                if (null != OpenParty)
                {
                    OpenParty(beneficiaryInfo);
                }

                string url = "";

                // A PartyID that is null or zero counts as missing, so ApplicantID is tried next;
                // either ID goes into the same PartyID query parameter.
                if ((null != beneficiaryInfo.PartyID) && (0 != beneficiaryInfo.PartyID))
                {
                    url = "http://hw-sso.example/sapweb/launch-sso-prd.htm?PartyID=" + beneficiaryInfo.PartyID;
                }
                else
                {
                    if ((null != beneficiaryInfo.ApplicantID) && (0 != beneficiaryInfo.ApplicantID))
                    {
                        url = "http://hw-sso.example/sapweb/launch-sso-prd.htm?PartyID=" + beneficiaryInfo.ApplicantID;
                    }
                    else
                    {
                        ShowErrorMessage("Cannot open HW as both Party ID and Applicant ID are null.");
                    }
                }

                // url is still empty when neither ID was usable; this check decides whether
                // navigation happens.
                if (QUASAREL.Common.Verify.String(url))
                {
                    OpenURL(url);
                }
            }
        }

        private static void OpenURL(string url)
        {
            // Opens a separate window with the toolbar, location bar and menu bar hidden, but
            // resizable and scrollable.
            HtmlPage.Window.Navigate(new Uri(url), "__blank", "fullscreen=no,status=yes,toolbar=no,location=no,menubar=no,directories=no,resizable=yes,scrollbars=yes");
        }

        private void HW_Contact_Search_Completed(object sender, HW_Contact_SearchCompletedEventArgs e)
        {
            // The button is restored first, so it becomes usable again after an error, a null
            // result or a success alike.
            buttonSearch.IsEnabled = true;
            buttonSearch.Content = "Search";

            if (null != e.Error)
            {
                ShowErrorMessage("Failed to retrieve data.", e.Error);
            }
            else
            {
                Clear();

                // A null result leaves the grid empty and shows no message.
                if (null == e.Result)
                {
                    return;
                }

                try
                {
                    // The result arrives as text and is deserialized into an array; a malformed
                    // payload is reported by the catch below instead of escaping the handler.
                    BeneficiaryInfo[] highwayResults = QUASAREL.Common.Serialization.Functions.Deserialize<BeneficiaryInfo[]>(e.Result.ToString());

                    dataGridHighwayResults.ItemsSource = highwayResults;

                    // With MaxResults at 50, a reply of 51 rows makes this true and shows the
                    // label.
                    if (highwayResults.Length > MaxResults)
                    {
                        // It's same as when search result reach maximum results.
                        labelMoreResultsBottom.Visibility = Visibility.Visible;
                    }
                }
                catch (Exception ex)
                {
                    ShowErrorMessage("Unexpected error occurred when retrieving data.", ex);
                }
            }
        }

        private void buttonSearch_Click(object sender, RoutedEventArgs e)
        {
            // Stays disabled until the completion handler runs, so a second search can't be
            // started while one is pending.
            buttonSearch.IsEnabled = false;
            buttonSearch.Content = "Searching ...";

            Clear();

            string policyNumber = null;

            if (null != this.textBoxPolicyNumber.Text)
            {
                policyNumber = this.textBoxPolicyNumber.Text;
            }

            // The last argument asks for MaxResults + 1 rows, so the completion handler can detect
            // overflow.
            UtilitiesService.HW_Contact_SearchAsync(this.textBoxFirstName.Text, this.textBoxLastName.Text, this.textBoxPostalCode.Text, this.textBoxPhoneNumber.Text, policyNumber, MaxResults + 1);
        }

        private void openPartyButton_Click(object sender, RoutedEventArgs e)
        {
            OpenSelectedParty();
        }

        private void dataGridHighwayResults_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double click follows the same path as the open-party button, including the message
            // shown when nothing is selected.
            OpenSelectedParty();
        }
    }
}
