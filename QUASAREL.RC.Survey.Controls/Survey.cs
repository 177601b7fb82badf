/*
 * Builds a survey form inside a control, and loads and saves one survey session through
 * asynchronous service calls. On the first Loaded event, an existing session fetches its saved
 * answers and then its categories, while a new survey goes straight to fetching categories. Each
 * result arrives in a completed-event handler that deserializes it and adds one Category child per
 * category to a stack panel. Validation, average scoring and answer collection all walk the same
 * nested panels: categories, then their questions, then the questions' answers. Saving serializes
 * the texts and selected answers, updates or creates the session depending on whether a session
 * object was supplied, and reports the returned integer through OnSaveCompleted.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using QUASAREL.RC.CC.CH.Entities.Surveys.Sessions;
using QUASAREL.RC.Survey.Controls.Utilities;
using QUASAREL.RC.Survey.Tools.Sessions;
using QUASAREL.Common;
using QUASAREL.Common.UI.Controls.NotificationDialog;
using Serialization = QUASAREL.Common.Serialization.Functions;

namespace QUASAREL.RC.Survey.Controls
{
    public partial class Survey : Control
    {

        #region Public Variables (Delegate)

        /// <summary>
        /// Called after a create or update succeeds, with the integer result returned by the
        /// service.
        /// </summary>
        public delegate void SaveCompletedDelegate(int surveySessionId);
        /// <summary>
        /// Receives the mean score of the selected scored answers, as computed in
        /// Calculate_AnswerClick.
        /// </summary>
        public delegate void AverageChange(double value);
        public delegate void CancelDelegate();

        #endregion

        #region Public Variables

        /// <summary>
        /// These are public fields rather than events, so assigning one replaces any earlier
        /// handler; each is checked for null before it is invoked.
        /// </summary>
        public SaveCompletedDelegate OnSaveCompleted = null;
        public AverageChange OnAverageChange;
        public CancelDelegate OnCancel = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Sets no survey, so SurveyObj stays null and no service completed handlers are attached.
        /// </summary>
        public Survey()
        {
            this.InitializeComponent();
            base.ConstructorNotAllowed();
        }

        /// <summary>
        /// Starts a new session tied to a conversation; with no SurveySessionObj, saving creates a
        /// session rather than updating one.
        /// </summary>
        public Survey(SurveyInfo surveyObj, Guid conversationGuid)
        {
            Verify.Reference(surveyObj, "surveyObj");

            this.InitializeComponent();

            // The four completed handlers must be attached before LoadSurvey issues any request,
            // since results come back only through these events.
            UtilitiesService.SurveyCategory_GetBySurveyIDCompleted += new EventHandler<SurveyCategory_GetBySurveyIDCompletedEventArgs>(UtilitiesService_SurveyCategory_GetBySurveyIDCompleted);
            UtilitiesService.SurveySessionData_CreateCompleted += new EventHandler<SurveySessionData_CreateCompletedEventArgs>(UtilitiesService_SurveySessionData_CreateCompleted);
            UtilitiesService.SurveySessionData_UpdateCompleted += new EventHandler<SurveySessionData_UpdateCompletedEventArgs>(UtilitiesService_SurveySessionData_UpdateCompleted);
            UtilitiesService.SurveySession_GetAllAnswersCompleted += new EventHandler<SurveySession_GetAllAnswersCompletedEventArgs>(UtilitiesService_SurveySession_GetAllAnswersCompleted);

            this.SurveyObj = surveyObj;
            this.ConversationGuid = conversationGuid;
        }

        /// <summary>
        /// Works like the conversation constructor but ties the new session to a document id,
        /// leaving ConversationGuid null.
        /// </summary>
        public Survey(SurveyInfo surveyObj, String documentId)
        {
            Verify.Reference(surveyObj, "surveyObj");

            this.InitializeComponent();

            UtilitiesService.SurveyCategory_GetBySurveyIDCompleted += new EventHandler<SurveyCategory_GetBySurveyIDCompletedEventArgs>(UtilitiesService_SurveyCategory_GetBySurveyIDCompleted);
            UtilitiesService.SurveySessionData_CreateCompleted += new EventHandler<SurveySessionData_CreateCompletedEventArgs>(UtilitiesService_SurveySessionData_CreateCompleted);
            UtilitiesService.SurveySessionData_UpdateCompleted += new EventHandler<SurveySessionData_UpdateCompletedEventArgs>(UtilitiesService_SurveySessionData_UpdateCompleted);
            UtilitiesService.SurveySession_GetAllAnswersCompleted += new EventHandler<SurveySession_GetAllAnswersCompletedEventArgs>(UtilitiesService_SurveySession_GetAllAnswersCompleted);

            this.SurveyObj = surveyObj;
            this.DocumentId = documentId;
        }

        /// <summary>
        /// Reopens a stored session, taking the survey, conversation and document from it. Its
        /// presence makes LoadSurvey fetch the saved answers and makes saving an update.
        /// </summary>
        public Survey(SessionInfo surveySessionObj)
        {
            Verify.Reference(surveySessionObj, "surveySessionObj");

            this.InitializeComponent();

            UtilitiesService.SurveyCategory_GetBySurveyIDCompleted += new EventHandler<SurveyCategory_GetBySurveyIDCompletedEventArgs>(UtilitiesService_SurveyCategory_GetBySurveyIDCompleted);
            UtilitiesService.SurveySessionData_CreateCompleted += new EventHandler<SurveySessionData_CreateCompletedEventArgs>(UtilitiesService_SurveySessionData_CreateCompleted);
            UtilitiesService.SurveySessionData_UpdateCompleted += new EventHandler<SurveySessionData_UpdateCompletedEventArgs>(UtilitiesService_SurveySessionData_UpdateCompleted);
            UtilitiesService.SurveySession_GetAllAnswersCompleted += new EventHandler<SurveySession_GetAllAnswersCompletedEventArgs>(UtilitiesService_SurveySession_GetAllAnswersCompleted);

            this.SurveyObj = surveySessionObj.Survey;
            this.ConversationGuid = surveySessionObj.Session.ConversationGuid;
            this.DocumentId = surveySessionObj.Session.DocumentId;
            this.SurveySessionObj = surveySessionObj;
        }

        #endregion

        #region Public Members

        public SessionInfo SurveySessionObj{get;private set;}
        public SurveyInfo SurveyObj { get; private set; }
        public Guid? ConversationGuid { get; private set; }
        public String DocumentId { get; private set; }
        /// <summary>
        /// Filled from the saved-answers response before categories are requested; stays null for a
        /// new session.
        /// </summary>
        public AnswerInfo[] Answers { get; private set; }

        #endregion

        #region Private Methods

        private void LoadSurvey()
        {
            ProgressDialog.InProgress(this, "Loading Categories for Survey {0}", this.SurveyObj.Name);

            this.textBlockSurvey.Text = this.SurveyObj.Name;

            // A null ReviewType becomes Unknown. Only Standard hides the start, stop and continue
            // grid; every other value leaves it shown.
            SurveyInfo.eReviewType valueType = QUASAREL.Common.Functions.Nullable<SurveyInfo.eReviewType>.GetSafe(this.SurveyObj.ReviewType, SurveyInfo.eReviewType.Unknown);
            switch (valueType)
            {
                case SurveyInfo.eReviewType.Standard:
                    this.gridStartStopContinue.Visibility = System.Windows.Visibility.Collapsed;
                    break;
            }

            //Try to retrieve data if any was stored in a previous Session for this conversation
            if (this.SurveySessionObj != null)
            {
                // Categories are not requested here: the answers handler requests them after
                // Answers is set, so the answers are in place before any Category control is
                // built. The session must have an ID.
                UtilitiesService.SurveySession_GetAllAnswersAsync(this.SurveySessionObj.Session.ID.Value);
                this.startTextBox.Text = this.SurveySessionObj.Session.Survey_Start;
                this.stopTextBox.Text = this.SurveySessionObj.Session.Survey_Stop;
                this.continueTextBox.Text = this.SurveySessionObj.Session.Survey_Continue;
                // The session's document id replaces whatever the constructor set.
                this.DocumentId = this.SurveySessionObj.Session.DocumentId;

                // A read-only session keeps its texts viewable but removes the save and cancel
                // buttons, so no save can start from this control.
                if (this.SurveySessionObj.ReadOnly)
                {
                    this.startTextBox.IsReadOnly = true;
                    this.stopTextBox.IsReadOnly = true;
                    this.continueTextBox.IsReadOnly = true;
                    this.buttonSave.Visibility = System.Windows.Visibility.Collapsed;
                    this.buttonCancel.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            else
            {
                // A new survey has no saved answers, so categories are requested at once.
                UtilitiesService.SurveyCategory_GetBySurveyIDAsync(this.SurveyObj.ID.Value);
            }
        }

        /// <summary>
        /// Appends one Category control per entry, in array order, to the categories panel; a null
        /// array fails verification.
        /// </summary>
        private void LoadCategories(QUASAREL.RC.CC.CH.Entities.Surveys.Category[] categories)
        {
            Verify.Reference(categories, "categories");

            for (int i = 0; i < categories.Length; i++)
            {
                Thickness margin = new Thickness(0.0, 0.0, 0.0, 0.0);
                // Every category after the first gets a 7-unit top margin and a sleep first. With
                // three categories, the margins are 0, 7 and 7, and the sleep runs twice.
                if (i > 0)
                {
                    Control.SleepBetweenRepetitiveAsyncCalls(); //Sleep between repetitive async calls to ensure that messages do not jet lag
                    margin = new Thickness(0.0, 7.0, 0.0, 0.0);
                }

                QUASAREL.RC.Survey.Controls.Category category = new Category(categories[i], this);
                // The name is built from the category ID, so ID 12 gives controlCategory_12; the
                // ID must have a value.
                category.Name = string.Format("controlCategory_{0}", categories[i].ID.Value);
                category.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                category.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                category.Margin = margin;
                this.stackPanelCategories.Children.Add(category);
            }
        }

        /// <summary>
        /// Calls Validate on every category without stopping at the first failure, so each category
        /// runs its own checks. Returns true only if all of them pass. Every child of the panel
        /// must be a Category, or the cast throws.
        /// </summary>
        public bool Validate()
        {
            bool valid = true;

            foreach (UIElement element in this.stackPanelCategories.Children)
            {
                Category category = (Category)element;
                if (!category.Validate())
                {
                    valid = false;
                }
            }

            return valid;
        }
     
        /// <summary>
        /// Averages the scores of the selected answers across all questions and passes the result
        /// to OnAverageChange. Answers with a null score or a score of -1 are left out.
        /// </summary>
        public void Calculate_AnswerClick()
        {
            double total;
            double sum;
            int numAnswers;

            total = 0.0;
            sum = 0.0;
            numAnswers = 0;

            foreach (UIElement element in this.stackPanelCategories.Children)
            {
                Category category = (Category)element;
                foreach (UIElement elementQuestion in category.stackPanelQuestions.Children)
                {
                    Question question = (Question)elementQuestion;
                    foreach (UIElement elementAnswer in question.stackPanelAnswers.Children)
                    {
                        Answer answer = (Answer)elementAnswer;

                        // Only include selected values
                        if (answer.IsSelected == false)
                            continue;

                        // Only include scored answers
                        if (answer.AnswerObj.Score == null || answer.AnswerObj.Score.Value == -1)
                            continue;

                        // Example: selected scores of 4, 2 and -1, plus one answer with no score,
                        // give numAnswers 2 and sum 6.
                        numAnswers++;
                        // Total score
                        sum += answer.AnswerObj.Score.Value;
                    }
                }
            }

            // Continuing the example, total is 6 / 2 = 3. When the sum is zero or below, total
            // stays 0, and this check also keeps numAnswers from being zero in the division.
            if (sum > 0)
            {
                total = sum / numAnswers;
            }

            if (null != this.OnAverageChange)
            {
                this.OnAverageChange(total);
            }
        }

        /// <summary>
        /// Builds one session answer per selected answer control, in panel order; returns an empty
        /// array when nothing is selected.
        /// </summary>
        private QUASAREL.RC.CC.CH.Entities.Surveys.Sessions.Answer[] GetAnswers()
        {
            List<QUASAREL.RC.CC.CH.Entities.Surveys.Sessions.Answer> answers = new List<QUASAREL.RC.CC.CH.Entities.Surveys.Sessions.Answer>();

            foreach (UIElement elementCategory in this.stackPanelCategories.Children)
            {
                Category category = (Category)elementCategory;
                foreach (UIElement elementQuestion in category.stackPanelQuestions.Children)
                {
                    Question question = (Question)elementQuestion;
                    foreach (UIElement elementAnswer in question.stackPanelAnswers.Children)
                    {
                        Answer answer = (Answer)elementAnswer;

                        // We only record data for the selected check - boxes
                        if (!answer.IsSelected)
                            continue;

                        QUASAREL.RC.CC.CH.Entities.Surveys.Sessions.Answer answerData = new QUASAREL.RC.CC.CH.Entities.Surveys.Sessions.Answer();
                        answerData.SurveyAnswerId = answer.AnswerObj.ID;
                        // The comment belongs to the question, so a question with two selected
                        // answers puts the same comment on both entries.
                        answerData.Comment = question.Comment;
                        answers.Add(answerData);
                    }
                }
            }

            return answers.ToArray();
        }

        public void AnswerRadioButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Hello !");
        }

        /// <summary>
        /// Gathers the form into the object that saving serializes.
        /// </summary>
        private SessionData GetSessionData()
        {
            SessionData data = new SessionData();
            
            data.Session = new Session();

            if (this.SurveySessionObj != null)
            {
                // Only an existing session carries its ID; a new session leaves it unset for the
                // create call.
                data.Session.ID = this.SurveySessionObj.Session.ID;
            }

            data.Session.SurveyId = this.SurveyObj.ID;

            // The three texts are sent even when the Standard review type has hidden their grid.
            data.Session.Survey_Continue = this.continueTextBox.Text;
            data.Session.Survey_Start = this.startTextBox.Text;
            data.Session.Survey_Stop = this.stopTextBox.Text;
            data.Session.ConversationGuid = this.ConversationGuid;
            data.Session.DocumentId = this.DocumentId;

            data.Answers = this.GetAnswers();

            return data;
        }

        #endregion
        #region Events

        private void UtilitiesService_SurveyCategory_GetBySurveyIDCompleted(object sender, SurveyCategory_GetBySurveyIDCompletedEventArgs e)
        {
            // Completed is called before the error check, so the progress dialog closes whether or
            // not the call failed.
            ProgressDialog.Completed(this);
            try
            {
                if (null != e.Error) throw (e.Error);

                // The result is turned into a string and deserialized into category entities. A
                // failure here is caught and shown in the same way as a service fault.
                QUASAREL.RC.CC.CH.Entities.Surveys.Category[] categories = Serialization.Deserialize<QUASAREL.RC.CC.CH.Entities.Surveys.Category[]>(e.Result.ToString());

                LoadCategories(categories);
            }
            catch (Exception ex)
            {
                base.ShowErrorMessage("Failed to retrieve categories.", ex);
            }
        }

        private void UtilitiesService_SurveySessionData_CreateCompleted(object sender, SurveySessionData_CreateCompletedEventArgs e)
        {
            ProgressDialog.Completed(this);
            try
            {
                if (null != e.Error) throw (e.Error);
                // The integer result must have a value before it is handed to OnSaveCompleted; a
                // missing value is reported as a failed create.
                Verify.Condition(e.Result.HasValue, "e.Result.HasValue");

                if (null != this.OnSaveCompleted)
                {
                    this.OnSaveCompleted(e.Result.Value);
                }
            }
            catch (Exception ex)
            {
                base.ShowErrorMessage("Failed to create monitoring.", ex);
            }
        }

        private void UtilitiesService_SurveySessionData_UpdateCompleted(object sender, SurveySessionData_UpdateCompletedEventArgs e)
        {
            ProgressDialog.Completed(this);
            try
            {
                if (null != e.Error) throw (e.Error);
                Verify.Condition(e.Result.HasValue, "e.Result.HasValue");

                if (null != this.OnSaveCompleted)
                {
                    this.OnSaveCompleted(e.Result.Value);
                }
            }
            catch (Exception ex)
            {
                base.ShowErrorMessage("Failed to update monitoring.", ex);
            }
        }

        private void UtilitiesService_SurveySession_GetAllAnswersCompleted(object sender, SurveySession_GetAllAnswersCompletedEventArgs e)
        {
            ProgressDialog.Completed(this);
            try
            {
                if (null != e.Error) throw (e.Error);

                // Answers are stored before categories are requested, which is the order
                // LoadSurvey relies on for existing sessions; a failure here keeps the categories
                // from loading.
                this.Answers = Serialization.Deserialize<AnswerInfo[]>(e.Result.ToString());

                UtilitiesService.SurveyCategory_GetBySurveyIDAsync(this.SurveyObj.ID.Value);
            }
            catch (Exception ex)
            {
                base.ShowErrorMessage("Failed to retrieve data.", ex);
            }
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            ProgressDialog.InProgress(this, "Saving your survey");

            // Uses the same rule as GetSessionData: a supplied session means update, otherwise
            // create. Whichever completed handler runs closes the progress dialog.
            if (this.SurveySessionObj != null)
            {
                UtilitiesService.SurveySessionData_UpdateAsync(Serialization.SerializeToString(GetSessionData()));
            }
            else
            {
                UtilitiesService.SurveySessionData_CreateAsync(Serialization.SerializeToString(GetSessionData()));
            }
        }

        /// <summary>
        /// Leaves any closing or resetting to the OnCancel handler; nothing on the form is changed
        /// here.
        /// </summary>
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            if (null != this.OnCancel)
            {
                this.OnCancel();
            }
        }

        private void ControlSurvey_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded again when shown again: the categories are fetched only once.
            this.Loaded -= ControlSurvey_Loaded;
            this.LoadSurvey();
        }

        #endregion

    }
}
