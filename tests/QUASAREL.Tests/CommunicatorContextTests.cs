/*
 * Runs the Communicator context extension inside the Silverlight test host, once as an agent and
 * once as a supervisor, and checks both its screens and the messages it sends. Start builds the
 * host with settings from Init and an operator name and SIP address, and then delivers the
 * operator type as the first context message. Context serializes a message to a temporary file and
 * has the host load it as context data. Act issues a host command line and returns the captured
 * output, and Sent builds the prefix that output shows for an outgoing message of a given class,
 * which the tests match against. Server.Url supplies the base address of the page the host loads.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using QUASAREL.RC.CC.Messages;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Context;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Participant;
using QUASAREL.RC.CC.Messages.Customer;
using QUASAREL.RC.CC.Messages.Supervisor.Agent;
using SilverlightHost;
using Xunit;
using DataGrid = System.Windows.Controls.DataGrid;

namespace QUASAREL.Tests
{
    [Collection("UI")]
    public class CommunicatorContextTests
    {
        /// <summary>
        /// Comma-separated key=value settings parsed by Host.ParseInit. In the request text, {0} is
        /// replaced by the operator name given to Start, as the customer survey test shows.
        /// </summary>
        const string Init = "Tracing=false,ShowQuestionnaire=true,SurveyUrlScheme=http,SurveyUrlHost=127.0.0.1,SurveyUrlPort=5080,RequestConversationHandoverForSurveyMessage={0} asks for a customer survey";
        static readonly Guid Conversation = new Guid("6f1c2a52-8a8e-4f55-9a0b-2f3b8c1d0e01");

        /// <summary>Starts the extension for an operator, as Lync does, and tells it the operator type.</summary>
        static Host Start(string operatorType, string init = Init)
        {
            // Besides the page and settings, the host receives an operator display name and SIP
            // address. The supervisor tools send that SIP address as AgentSIP.
            Host host = new Host("QUASAREL.RC.CommunicatorContext", Server.Url + "/index.aspx", Host.ParseInit(init), "Sam Supervisor", "sip:agent@contact.example");
            // The panels shown depend on this first context message, so it is sent before any test
            // looks at the screen.
            Context(host, new Aplication { Context = operatorType });
            return host;
        }

        /// <summary>Context data arriving from the server; returns what the user saw meanwhile.</summary>
        static string Context(Host host, Message message)
        {
            string file = Path.GetTempFileName();
            // The host reads the message from the file named in the context command.
            File.WriteAllText(file, Message.Serialize(message));
            return Ui.Output(() => host.Act("context " + file));
        }

        static string Act(Host host, string line) { return Ui.Output(() => host.Act(line)); }

        static T Get<T>(Host host, string path) where T : FrameworkElement { return Ui.Run(() => (T)host.Find(path)); }

        /// <summary>
        /// The class name is followed by the comma of its qualified type name, so a match is not
        /// taken for a longer class name that starts the same way.
        /// </summary>
        static string Sent(string type) { return "Context sent: " + Message.ContentType + " <QUASAREL.RC.CC.Messages.Message Class=\"QUASAREL.RC.CC.Messages." + type + ","; }

        [Fact]
        public void AgentPanelShowsAndFillsFromTheConversation()
        {
            Host host = Start("Agent");
            Assert.Equal(Visibility.Visible, Get<FrameworkElement>(host, "agentControls").Visibility);
            Assert.Equal(Visibility.Visible, Get<FrameworkElement>(host, "search").Visibility);
            Assert.Equal(Visibility.Collapsed, Get<FrameworkElement>(host, "supervisorControls").Visibility);

            // The customer label shows the caller's telephone, and the classification list is
            // filled for that caller.
            Context(host, new Caller { CustomerEndPointId = 2, Telephone = "020 7946 0001" });
            Assert.Equal("020 7946 0001", Get<Label>(host, "labelCustomer").Content);
            Assert.Contains("item 1: Cancellation", host.Print());

            Context(host, new Info { Length = 95, IsOnHold = true, IsMusicOn = true, IsDialOut = true, Guid = Conversation });
            // 95 seconds shows as 1 minute, 35 seconds.
            Assert.Equal("1 minute, 35 seconds", Get<Label>(host, "labelConvLength").Content);
            Assert.Equal("OUT", Get<Label>(host, "labelDialDirection").Content);
            Assert.Equal("ON", Get<Label>(host, "labelMusicStatus").Content);
            Assert.Equal("YES", Get<Label>(host, "labelConversationOnHold").Content);
            // While on hold, Hold is disabled and Resume is enabled.
            Assert.False(Get<Button>(host, "agentControls/buttonHold").IsEnabled);
            Assert.True(Get<Button>(host, "agentControls/buttonResume").IsEnabled);

            // Choosing a hunt group sends an invite. A later Info naming a hunt group SIP switches
            // which indicator image is visible, with only one shown at a time.
            Assert.Contains(Sent("Communicator.Lync.Context.HuntGroupInvite"), Act(host, "select comboBoxHuntGroups 2"));
            Context(host, new Info { HuntGroupSip = "sip:support@contact.example" });
            Assert.Equal(Visibility.Visible, Get<Image>(host, "imageY").Visibility);
            Context(host, new Info { HuntGroupSip = "sip:sales@contact.example" });
            Assert.Equal(Visibility.Visible, Get<Image>(host, "imageG").Visibility);
            Assert.Equal(Visibility.Collapsed, Get<Image>(host, "imageY").Visibility);
        }

        [Fact]
        public void AgentChoicesAndButtonsSendTheirMessages()
        {
            Host host = Start("Agent");
            Context(host, new Caller { CustomerEndPointId = 1, Telephone = "1" });
            // Taken out of the window and put back: loaded again, one click still sends one Hold.
            Ui.Run(() => { var agent = (FrameworkElement)host.Find("agentControls"); var panel = (Panel)agent.Parent; panel.Children.Remove(agent); panel.Children.Add(agent); });
            // Exactly one Hold must appear in the output, so a reload must not leave a second
            // click handler attached.
            Assert.Single(Regex.Matches(Act(host, "click agentControls/buttonHold"), Regex.Escape(Sent("Communicator.Lync.Conversation.Hold"))));
            Context(host, new Info { IsOnHold = true });
            Assert.Contains(Sent("Communicator.Lync.Conversation.Resume"), Act(host, "click agentControls/buttonResume"));
            Assert.Contains(Sent("Communicator.Lync.Recorder.Pause"), Act(host, "click buttonCardDataProtection"));

            string classification = Act(host, "select comboBoxClassification 1");
            Assert.Contains(Sent("Communicator.Lync.Context.Classification"), classification);
            // Choosing the item at index 1 sends the classification with ID 2.
            Assert.Contains("<ID>2</ID>", classification);
            string questionnaire = Act(host, "select comboBoxQuestionnaire 1");
            Assert.Contains("<Code>Srv1</Code>", questionnaire);
            string invite = Act(host, "select comboBoxHuntGroups 1");
            Assert.Contains("<Name>Billing</Name><Sip>sip:billing@contact.example</Sip>", invite);
        }

        [Fact]
        public void RecorderPauseShowsItsLengthUntilTheRecordingResumes()
        {
            Host host = Start("Agent");
            Context(host, new Info { RecorderPauseLength = 65 });
            // A nonzero pause length opens the Paused window, and later updates reuse that same
            // window.
            var paused = Silverlight.Host.Tree.OpenWindows.OfType<QUASAREL.RC.CommunicatorContext.Recorder.Paused>().Single();
            Assert.Equal("1 minute, 5 seconds", Get<TextBlock>(host, "textBlockPauseLength").Text);
            Context(host, new Info { RecorderPauseLength = 3725 });
            Assert.Same(paused, Silverlight.Host.Tree.OpenWindows.Single());
            // 3725 seconds is 1 hour (3600), 2 minutes (120) and 5 seconds.
            Assert.Equal("1 hour, 2 minutes, 5 seconds", Get<TextBlock>(host, "textBlockPauseLength").Text);

            // An Info without a pause length closes the window and sends Resume.
            string resumed = Context(host, new Info());
            Assert.Empty(Silverlight.Host.Tree.OpenWindows);
            Assert.Contains(Sent("Communicator.Lync.Recorder.Resume"), resumed);

            Context(host, new Info { RecorderPauseLength = 1 });
            // Closing the pause window by hand also sends Resume.
            Assert.Contains(Sent("Communicator.Lync.Recorder.Resume"), Act(host, "click buttonClose"));
            Assert.Empty(Silverlight.Host.Tree.OpenWindows);
        }

        [Fact]
        public void SupervisorRequestShowsTheInlineMessageWithBeepAndPopup()
        {
            // Turning ShowQuestionnaire off collapses the questionnaire control and its label.
            Host host = Start("Agent", Init.Replace("ShowQuestionnaire=true", "ShowQuestionnaire=false"));
            Assert.Equal(Visibility.Collapsed, Get<FrameworkElement>(host, "controlQuestionnaire").Visibility);
            Assert.Equal(Visibility.Collapsed, Get<FrameworkElement>(host, "labelQuestionnaire").Visibility);
            Assert.Equal(Visibility.Collapsed, Get<Border>(host, "borderInlineMessage").Visibility);

            string seen = Context(host, new Request { RequestText = " Please hand over " });
            Assert.Equal(Visibility.Visible, Get<Border>(host, "borderInlineMessage").Visibility);
            // The request text is trimmed before it is shown inline; the same request also plays a
            // sound and raises a message box.
            Assert.Equal("Please hand over", Get<TextBlock>(host, "textBlockInlineMessage").Text);
            Assert.Contains("Sound: ", seen);
            Assert.Contains("MessageBox: Operation completed: Please hand over", seen);

            // A repeated sound plays its full count again after the last one finished.
            var sound = Get<QUASAREL.RC.CommunicatorContext.Common.PlaySound>(host, "controlPlaySound");
            byte[] beep = QUASAREL.RC.CommunicatorContext.Resources.Caching.GetByteData("sound_beep_24_mp3");
            // Two output lines starting with "Sound: " must appear for a count of 2.
            Assert.Equal(2, Regex.Matches(Ui.Output(() => Ui.Run(() => sound.Play(beep, 2))), "Sound: ").Count);
        }

        [Fact]
        public void SearchFillsTheGridWarnsPastFiftyAndOpensTheParty()
        {
            Host host = Start("Agent");
            Act(host, "type textBoxLastName smith");
            Act(host, "click buttonSearch");
            // A last name search fills 14 rows; that is not more than fifty, so the more-results
            // label stays collapsed.
            Assert.Equal(14, Ui.Run(() => Silverlight.Host.Tree.Rows(Get<DataGrid>(host, "dataGridHighwayResults")).Count));
            Assert.Equal(Visibility.Collapsed, Get<Label>(host, "labelMoreResultsBottom").Visibility);

            // The path selects row index 2 and clicks its Open cell. This sends the HW context
            // with that row's IDs and navigates to a page carrying its PartyID.
            string opened = Act(host, "click dataGridHighwayResults/2/Open");
            Assert.Contains(Sent("Communicator.Lync.Context.HW"), opened);
            Assert.Contains("<ApplicantID>3</ApplicantID><PartyID>1000000003</PartyID>", opened);
            Assert.Contains("Navigate: http://hw-sso.example/sapweb/launch-sso-prd.htm?PartyID=1000000003", opened);

            Act(host, "type textBoxLastName ");
            Act(host, "type textBoxPostalCode ab");
            Act(host, "click buttonSearch");
            // With 51 rows the result passes fifty, so the label becomes visible.
            Assert.Equal(51, Ui.Run(() => Silverlight.Host.Tree.Rows(Get<DataGrid>(host, "dataGridHighwayResults")).Count));
            Assert.Equal(Visibility.Visible, Get<Label>(host, "labelMoreResultsBottom").Visibility);
        }

        [Fact]
        public void SearchOpenWithoutARowOrWithoutIdsShowsItsError()
        {
            Host host = Start("Agent");
            Act(host, "type textBoxLastName nobody");
            Act(host, "click buttonSearch");
            // The button is clicked directly without selecting a row, which gives the selection
            // error and sends nothing.
            Button open = Ui.Run(() => (Button)((DataGridCell)host.Find("dataGridHighwayResults/0/Open")).Content);
            string none = Ui.Output(() => Ui.Click(open));
            Assert.Contains("MessageBox: Error: Please select a result entry", none);
            Assert.DoesNotContain("Context sent", none);

            // Through the host path the row is selected first, but with both IDs null nothing
            // opens.
            string noIds = Act(host, "click dataGridHighwayResults/0/Open");
            Assert.Contains("Cannot open HW as both Party ID and Applicant ID are null.", noIds);
            Assert.DoesNotContain("Navigate:", noIds);
        }

        [Fact]
        public void SupervisorPanelMonitorsTheAgentAndOpensTheScoreList()
        {
            Host host = Start("Supervisor");
            Assert.Equal(Visibility.Visible, Get<FrameworkElement>(host, "supervisorControls").Visibility);
            Assert.Equal(Visibility.Collapsed, Get<FrameworkElement>(host, "agentControls").Visibility);

            Context(host, new StatusList(new[] { new Status { Type = QUASAREL.RC.CC.Messages.Communicator.Lync.Participant.Type.Agent, Description = "Anna Agent" } }));
            Assert.Contains("Anna Agent", host.Print());

            // Each monitoring state disables only its own button and leaves the other two enabled.
            Context(host, new Info { Guid = Conversation, Monitoring = Info.MonitoringStatus.SupervisorWhispering });
            Assert.False(Get<Button>(host, "buttonWhisper").IsEnabled);
            Assert.True(Get<Button>(host, "buttonBargeIn").IsEnabled);
            Assert.True(Get<Button>(host, "buttonMonitor").IsEnabled);
            Context(host, new Info { Guid = Conversation, Monitoring = Info.MonitoringStatus.SupervisorBargedIn });
            Assert.False(Get<Button>(host, "buttonBargeIn").IsEnabled);
            Assert.True(Get<Button>(host, "buttonWhisper").IsEnabled);

            Context(host, new Info { Guid = Conversation, Monitoring = Info.MonitoringStatus.SupervisorListening });
            Assert.False(Get<Button>(host, "buttonMonitor").IsEnabled);
            // An Info without a monitoring state enables all three buttons again, so the loop can
            // click each one.
            Context(host, new Info { Guid = Conversation });
            foreach (string tool in new[] { "Monitor", "Whisper", "BargeIn" })
            {
                string sent = Act(host, "click button" + tool);
                Assert.Contains(Sent("Supervisor.Tools." + tool), sent);
                Assert.Contains("<AgentSIP>sip:agent@contact.example</AgentSIP>", sent);
            }
            // The score link is built from the survey settings in Init and the conversation GUID.
            Assert.Contains("Navigate: http://127.0.0.1:5080/index.aspx?cmd=list_ext&cnv_guid=" + Conversation + "&review_type_sessions=Agent", Act(host, "click buttonScore"));
        }

        [Fact]
        public void SupervisorRequestsACustomerSurveyAndKeepsTheConversationAlive()
        {
            Host host = Start("Supervisor");
            ComboBox surveys = Get<ComboBox>(host, "comboBoxCustomerSurvey");
            // The first entry is a placeholder, and it is what starts out selected.
            Assert.Equal(new[] { "Select to start", "Customer satisfaction" }, Ui.Run(() => surveys.Items.Cast<object>().Select(i => ((QUASAREL.RC.CommunicatorContext.Operators.CustomerSurvey.Item)i).Name).ToArray()));
            Assert.Equal(0, surveys.SelectedIndex);

            string request = Act(host, "click buttonRequestCustomerSurvey");
            Assert.Contains(Sent("Supervisor.Agent.Request"), request);
            // The request text is the Init template with {0} replaced by the operator name.
            Assert.Contains("<RequestText>Sam Supervisor asks for a customer survey</RequestText>", request);

            // While the request is pending, the conversation is kept alive by repeated Update
            // messages; at least two must arrive within the wait.
            string idle = Ui.Output(() => Thread.Sleep(2600));
            Assert.True(Regex.Matches(idle, Regex.Escape(Sent("Communicator.Lync.Conversation.Update"))).Count >= 2);
        }
    }
}
