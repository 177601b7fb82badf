using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QUASAREL.Common.UI.Controls;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using QUASAREL.RC.CC.CH.Entities.Surveys.Sessions;
using QUASAREL.RC.Survey.Controls;
using SilverlightHost;
using Xunit;
using DataGrid = System.Windows.Controls.DataGrid;
using Answer = QUASAREL.RC.Survey.Controls.Answer;
using Question = QUASAREL.RC.Survey.Controls.Question;

namespace QUASAREL.Tests
{
    /// <summary>
    /// The host and the UI thread are shared, so these tests join the "UI" collection, which runs
    /// without parallelism.
    /// </summary>
    [Collection("UI")]
    public class SurveyAppTests
    {
        /// <summary>
        /// For example, Score(g, 2) gives "cmd=score_ext&amp;cnv_guid=g&amp;srv_id=2", the query
        /// that opens survey 2 for scoring.
        /// </summary>
        static string Score(Guid conversation, int survey) { return "cmd=score_ext&cnv_guid=" + conversation + "&srv_id=" + survey; }

        /// <summary>
        /// Throws InvalidCastException if the path names something other than a TextBlock.
        /// </summary>
        static string Text(Host host, string path) { return Ui.Run(() => ((TextBlock)host.Find(path)).Text); }

        /// <summary>Answers survey 1 as a reviewer does and saves it; returns what the user saw.</summary>
        static string SaveScore(Guid conversation)
        {
            Host host = Server.StartSurvey(Score(conversation, 1));
            host.Act("check controlAnswer_1/radioButton");
            host.Act("check controlAnswer_8/radioButton");
            host.Act("type controlQuestion_1/textBoxComment Greeted by name");
            host.Act("type startTextBox Smile");
            // The click is wrapped in Ui.Output so the caller receives the message box and close()
            // lines it prints.
            return Ui.Output(() => host.Act("click buttonSave"));
        }

        [Fact]
        public void ScoreShowsTheSurveyAveragesScoredAnswersAndSaves()
        {
            Host host = Server.StartSurvey(Score(Guid.NewGuid(), 1));
            string tree = host.Print();
            Assert.Contains("Text=\"Call handling\"", tree);
            Assert.Contains("#controlCategory_2", tree);
            Assert.Contains("Text=\"Was the tone friendly?\"", tree);
            Assert.Contains("Text=\"Not applicable\"", tree);
            // The answers of question 2 must be laid out side by side.
            Assert.Equal(Orientation.Horizontal, Ui.Run(() => ((StackPanel)host.Find("controlQuestion_2/stackPanelAnswers")).Orientation));

            host.Act("check controlAnswer_1/radioButton");
            host.Act("check controlAnswer_8/radioButton");
            // With answers 1 and 8 checked, the score label shows 4.
            Assert.Equal("4", Text(host, "labelScoring"));
            host.Act("check controlAnswer_6/radioButton");
            // Checking answer 6 leaves the score at 4, so that answer does not count toward the
            // average.
            Assert.Equal("4", Text(host, "labelScoring"));
            host.Act("check controlAnswer_2/radioButton");
            // Checking answer 2 moves the score to 3.
            Assert.Equal("3", Text(host, "labelScoring"));

            string seen = Ui.Output(() => host.Act("click buttonSave"));
            Assert.Contains("MessageBox: Information: Your score has been saved.", seen);
            Assert.Contains("Invoke: close()", seen);

            // A page inside the services' folder finds them beside it.
            host = new Host("QUASAREL.RC.Survey", Server.Url + "/QUASAREL.RC.Survey.WebProxy/index.aspx?" + Score(Guid.NewGuid(), 1), Host.ParseInit(Server.SurveyInit));
            // A page inside the QUASAREL.RC.Survey.WebProxy folder must still reach the services
            // and show the survey.
            Assert.Contains("Text=\"Call handling\"", host.Print());
        }

        [Fact]
        public void CancelClosesTheWindowWithoutSaving()
        {
            Guid conversation = Guid.NewGuid();
            Host host = Server.StartSurvey(Score(conversation, 1));
            string seen = Ui.Output(() => host.Act("click buttonCancel"));
            Assert.Contains("Invoke: close()", seen);
            // Cancel closes the window without printing the save message.
            Assert.DoesNotContain("saved", seen);
            Host list = Server.StartSurvey("cmd=list_ext&cnv_guid=" + conversation);
            // A list for the same conversation has no session rows, so nothing was stored.
            Assert.Equal(0, Ui.Run(() => Silverlight.Host.Tree.Rows((DataGrid)list.Find("dataGridSurveySessions")).Count));
        }

        [Fact]
        public void ListShowsSurveysAndSessionsAndOpensTheScorePage()
        {
            Guid conversation = Guid.NewGuid();
            // Saving first gives the list exactly one session row for this conversation.
            SaveScore(conversation);
            Host host = Server.StartSurvey("cmd=list_ext&cnv_guid=" + conversation);
            string tree = host.Print();
            Assert.Contains("row 0: Call handling | Conversation | Agent | [Start]", tree);
            Assert.Contains("row 1: Complaint handling | Conversation | Agent | [Start]", tree);
            Assert.DoesNotContain("Customer satisfaction", tree);
            Assert.Contains("row 0: Call handling | Rita | Reviewer", tree);

            string report = Ui.Output(() => host.Act("click dataGridSurveySessions/0/Report"));
            // The report link is assembled from SurveyInit: ReportsLocalPath=Surveys and
            // SurveyConversationReportName=ConversationSurvey give "Surveys/ConversationSurvey",
            // followed by the conversation GUID and survey 1.
            Assert.Contains("ReportViewer.aspx?Surveys/ConversationSurvey&rs:Command=Render&conversationGUID=" + conversation + "&surveyID=1", report);
            string start = Ui.Output(() => host.Act("click dataGridSurveys/1/Start"));
            // Start on row 1 navigates a new _blank window to the score page for survey 2 of the
            // same conversation.
            Assert.Contains("Navigate: " + Server.Url + "/index.aspx?" + Score(conversation, 2) + " _blank", start);
            // Navigating the browser must not open a child window inside the host.
            Assert.Empty(Silverlight.Host.Tree.OpenWindows);

            host = Server.StartSurvey("cmd=srv_list_ext&cnv_guid=" + conversation + "&review_type_sessions=customer");
            // With review_type_sessions=customer, the agent review session saved above is filtered
            // out.
            Assert.DoesNotContain("Rita", host.Print());
            host = Server.StartSurvey("cmd=list_ext&cnv_guid=" + conversation + "&review_type_sessions=Agent");
            string open = Ui.Output(() => host.Act("click dataGridSurveySessions/0/Open"));
            // Open on the session row navigates to the score page for the survey it was saved
            // against, survey 1.
            Assert.Contains("Navigate: " + Server.Url + "/index.aspx?" + Score(conversation, 1), open);
        }

        [Fact]
        public void BadRequestsReachTheirErrorReports()
        {
            // An unknown cmd shows a text message instead of failing.
            Assert.Contains("TextBlock Text=\"The current request is unknown\"", Server.StartSurvey("cmd=view").Print());

            // Replacing srv_id=0 with "abc" makes the id non-numeric; the failure surfaces as an
            // unhandled error thrown through browser Eval.
            string badId = Ui.Output(() => Server.StartSurvey(Score(Guid.NewGuid(), 0).Replace("srv_id=0", "srv_id=abc")));
            Assert.Contains("Eval: throw new Error(\"Unhandled Error in Silverlight Application", badId);
            string badGuid = Ui.Output(() => Server.StartSurvey("cmd=score_ext&cnv_guid=nope&srv_id=1"));
            Assert.Contains("Eval: throw new Error(", badGuid);

            string fault = Ui.Output(() => Server.StartSurvey(Score(Guid.NewGuid(), 99)));
            Assert.Contains("MessageBox: Error: Failed to get survey.", fault);
            Assert.Contains("Survey 99 not found", fault);
        }
    }

    /// <summary>
    /// These tests also share the single UI thread, so they join the non-parallel collection too.
    /// </summary>
    [Collection("UI")]
    public class SurveyControlsTests
    {
        /// <summary>Shows a control in a dialog of a page next to the services, as the apps do.</summary>
        static ModalDialogHost Show(Func<ModalDialogHost, UserControl> create)
        {
            // A page is started first so the control runs next to the services, as it would inside
            // the apps.
            Server.StartSurvey("cmd=none");
            ModalDialogHost dialog = null;
            Ui.Run(() =>
            {
                dialog = new ModalDialogHost();
                // The factory receives the dialog, since some controls, such as List, take their
                // host dialog as an argument.
                dialog.HostedContent = create(dialog);
                dialog.Show();
            });
            // dialog is assigned inside Run, which has completed by this point, so it is no longer
            // null.
            return dialog;
        }

        static T Named<T>(FrameworkElement root, string name) where T : FrameworkElement
        {
            // Returns the first element with that name anywhere below root. First throws if the
            // name is missing, and the cast throws if the type is wrong.
            return (T)Silverlight.Host.Tree.Descendants(root).OfType<FrameworkElement>().First(e => e.Name == name);
        }

        static void Check(FrameworkElement root, int answer)
        {
            // Sets the radio button directly instead of clicking it, on the UI thread.
            Ui.Run(() => Named<RadioButton>(Named<Answer>(root, "controlAnswer_" + answer), "radioButton").IsChecked = true);
        }

        static SurveyInfo Survey(int id)
        {
            // Gives Survey 5 the Document type and Survey 4 the Standard review type; any other id
            // is a Conversation survey with an Agent review.
            return new SurveyInfo { ID = id, Name = "Survey " + id, Type = id == 5 ? SurveyInfo.eType.Document : SurveyInfo.eType.Conversation, ReviewType = id == 4 ? SurveyInfo.eReviewType.Standard : SurveyInfo.eReviewType.Agent };
        }

        /// <summary>The saved sessions a List shows for a conversation or document.</summary>
        static SessionInfo[] Sessions(Func<ModalDialogHost, List> list)
        {
            ModalDialogHost dialog = Show(list);
            // Each row key of the session grid is the SessionInfo behind that row.
            return Ui.Run(() => Silverlight.Host.Tree.Rows(Named<DataGrid>(dialog, "dataGridSurveySessions")).Select(r => (SessionInfo)r.Key).ToArray());
        }

        [Fact]
        public void SavedSessionShowsItsAnswersLocksWhenReadOnlyAndUpdates()
        {
            Guid conversation = Guid.NewGuid();
            int saved = 0;
            ModalDialogHost dialog = Show(d =>
            {
                var survey = new Survey(Survey(1), conversation);
                // OnSaveCompleted reports the saved session id, so a nonzero value means the save
                // finished.
                survey.OnSaveCompleted = id => saved = id;
                return survey;
            });
            Check(dialog, 1);
            Check(dialog, 8);
            // Hidden and shown again, as in a tab: loaded again, nothing is fetched twice.
            Ui.Run(() => { UserControl shown = dialog.HostedContent; dialog.HostedContent = null; dialog.HostedContent = shown; });
            // After showing the control again there are still nine answers, so loading twice did
            // not duplicate them.
            Assert.Equal(9, Ui.Run(() => Silverlight.Host.Tree.Descendants(dialog).OfType<Answer>().Count()));
            Ui.Run(() => { Named<TextBox>(Named<Question>(dialog, "controlQuestion_3"), "textBoxComment").Text = "Solved"; Named<TextBox>(dialog, "continueTextBox").Text = "Keep it up"; });
            Ui.Click(Named<Button>(dialog, "buttonSave"));
            Assert.NotEqual(0, saved);

            // Single requires exactly one saved session for the conversation.
            SessionInfo session = Sessions(d => new List(d, conversation, null)).Single();
            Assert.Equal(saved, session.Session.ID);
            Assert.Equal("Keep it up", session.Session.Survey_Continue);

            int updated = 0;
            dialog = Show(d => new Survey(session) { OnSaveCompleted = id => updated = id });
            // A Survey built from a saved session must start with that session's answers checked
            // and its text filled in.
            Assert.True(Named<RadioButton>(Named<Answer>(dialog, "controlAnswer_8"), "radioButton").IsChecked);
            Assert.False(Named<RadioButton>(Named<Answer>(dialog, "controlAnswer_2"), "radioButton").IsChecked);
            Assert.Equal("Solved", Named<TextBox>(Named<Question>(dialog, "controlQuestion_3"), "textBoxComment").Text);
            Assert.Equal("Keep it up", Named<TextBox>(dialog, "continueTextBox").Text);
            Check(dialog, 2);
            Ui.Click(Named<Button>(dialog, "buttonSave"));
            // Saving the reopened session reports the same id, so it updates the session rather
            // than adding one; the next line confirms there is still only one.
            Assert.Equal(saved, updated);
            Assert.Single(Sessions(d => new List(d, conversation, null)));

            // With a read-only session the answers stay checked but are disabled, the text boxes
            // are read-only and Save is hidden.
            session.ReadOnly = true;
            dialog = Show(d => new Survey(session));
            Assert.False(Named<RadioButton>(Named<Answer>(dialog, "controlAnswer_2"), "radioButton").IsEnabled);
            Assert.True(Named<RadioButton>(Named<Answer>(dialog, "controlAnswer_2"), "radioButton").IsChecked);
            Assert.True(Named<TextBox>(Named<Question>(dialog, "controlQuestion_3"), "textBoxComment").IsReadOnly);
            Assert.True(Named<TextBox>(dialog, "startTextBox").IsReadOnly);
            Assert.Equal(Visibility.Collapsed, Named<Button>(dialog, "buttonSave").Visibility);
        }

        [Fact]
        public void DocumentSurveysListAndSaveAgainstTheDocument()
        {
            string document = "DOC-" + Guid.NewGuid();
            int saved = 0;
            ModalDialogHost dialog = Show(d => new Survey(Survey(5), document) { OnSaveCompleted = id => saved = id });
            Check(dialog, 22);
            Ui.Click(Named<Button>(dialog, "buttonSave"));
            Assert.NotEqual(0, saved);

            dialog = Show(d => new List(d, document, null));
            // The list fetches its surveys from the services for a document, so it shows their
            // names, not the "Survey 5" name built locally.
            var surveys = Ui.Run(() => Silverlight.Host.Tree.Rows(Named<DataGrid>(dialog, "dataGridSurveys")).Select(r => ((SurveyInfo)r.Key).Name).ToArray());
            Assert.Equal(new[] { "Document review" }, surveys);
            SessionInfo session = Ui.Run(() => (SessionInfo)Silverlight.Host.Tree.Rows(Named<DataGrid>(dialog, "dataGridSurveySessions")).Single().Key);
            Assert.Equal(document, session.Session.DocumentId);
            // Column 4 of the session row holds the report HyperlinkButton.
            var link = (HyperlinkButton)Silverlight.Host.Tree.Rows(Named<DataGrid>(dialog, "dataGridSurveySessions")).Single().Value[4];
            // The document report uses SurveyDocumentReportName=DocumentSurvey and passes
            // documentId in place of the conversation GUID.
            Assert.Contains("Surveys/DocumentSurvey&rs:Command=Render&documentId=" + document + "&surveyID=5", link.NavigateUri.ToString());
        }

        [Fact]
        public void QuestionValidationAsksForAnAnswer()
        {
            ModalDialogHost dialog = Show(d => new Survey(Survey(4), Guid.NewGuid()));
            Question question = Named<Question>(dialog, "controlQuestion_7");
            // Survey 4 has the Standard review type, and for it the start, stop and continue boxes
            // are hidden.
            Assert.Equal(Visibility.Collapsed, Named<Grid>(dialog, "gridStartStopContinue").Visibility);
            // With no answer chosen, Validate fails and shows the message panel; checking answer
            // 19 makes it pass and hides the panel again.
            Assert.False(Ui.Run(() => question.Validate()));
            Assert.Equal("Please select the answer.", ((TextBlock)question.FindName("textBlockValidationError")).Text);
            Assert.Equal(Visibility.Visible, ((FrameworkElement)question.FindName("dockPanelValidation")).Visibility);
            Check(dialog, 19);
            Assert.True(Ui.Run(() => question.Validate()));
            Assert.Equal(Visibility.Collapsed, ((FrameworkElement)question.FindName("dockPanelValidation")).Visibility);
        }
    }
}
