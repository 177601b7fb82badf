/*
 * Shows one survey category: its name and a stack of Question controls fetched from the utilities
 * web service. The constructor stores the category and survey and subscribes to the service's
 * completion event. The first Loaded event unsubscribes itself, shows a progress dialog and starts
 * the async fetch by category ID. The completion handler closes the dialog, deserializes the
 * returned question array and builds one Question control per item, or shows an error message.
 * Validate asks every question control in the panel to validate itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using QUASAREL.Common;
using QUASAREL.Common.Serialization;
using QUASAREL.Common.UI.Controls.NotificationDialog;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using QUASAREL.RC.Survey.Controls.Utilities;

namespace QUASAREL.RC.Survey.Controls
{
    public partial class Category : Control
    {
        #region Constructors
        public Category()
        {
            InitializeComponent();
            ConstructorNotAllowed();
        }

        /// <summary>
        /// The completion handler is attached through the inherited UtilitiesService property,
        /// which creates this control's own client on first access, so the event that fires belongs
        /// to this instance's call.
        /// </summary>
        public Category(QUASAREL.RC.CC.CH.Entities.Surveys.Category categoryObj, Survey survey)
        {
            Verify.Reference(categoryObj, "categoryObj");
            InitializeComponent();

            this.CategoryObj = categoryObj;
            this.SurveyObj = survey;

            /// Attach any Utilities service events here
            UtilitiesService.SurveyQuestion_GetByCategoryIDCompleted +=
                new System.EventHandler<SurveyQuestion_GetByCategoryIDCompletedEventArgs>(
                    UtilitiesService_SurveyQuestion_GetByCategoryIDCompleted
                );
        }
        #endregion


        #region Properties

        public QUASAREL.RC.CC.CH.Entities.Surveys.Category CategoryObj {
            get;
            private set;
        }

        public Survey SurveyObj
        {
            get;
            private set;
        }
        #endregion


        #region Private

        #endregion

        #region Public

        public int calculate()
        {
            return 0;
        }

        /// <summary>
        /// Every question is validated even after a failure, so each can react on its own. The
        /// result is true only if all pass, and true for an empty panel.
        /// </summary>
        public bool Validate()
        {
            bool retVal = true;
            foreach (Question controlQuestion in stackPanelQuestions.Children)
            {
                // Validate each question
                if (!controlQuestion.Validate())
                {
                    retVal = false;
                }
            }

            // Pass back the result of the logic
            return retVal;
        }

        /// <summary>
        /// Starts on the first Loaded only; ID must have a value.
        /// </summary>
        void LoadCategory()
        {
            textBlockCategory.Text = CategoryObj.Name;

            // Setup Notification controls here                        
            ProgressDialog.InProgress(this, "Loading Questions for Category {0}", CategoryObj.Name);

            /// Start async service call
            UtilitiesService.SurveyQuestion_GetByCategoryIDAsync(CategoryObj.ID.Value);
        }

        void LoadQuestions(QUASAREL.RC.CC.CH.Entities.Surveys.Question[] questions)
        {
            // The array must not be null; an empty array adds nothing to the panel.
            Verify.Reference(questions, "questions");

            for (int i = 0; i < questions.Length; ++i)
            {
                if (i > 0)
                {
                    // From the second question on, the thread pauses for the shared delay before
                    // building the next control, e.g. five questions add four 30 ms pauses, 120 ms
                    // in all.
                    SleepBetweenRepetitiveAsyncCalls();
                }

                Question question = new Question(questions[i], SurveyObj);
                // The element name comes from the question ID, e.g. ID 7 gives controlQuestion_7,
                // so the ID must have a value.
                question.Name = string.Format("controlQuestion_{0}", questions[i].ID.Value);
                question.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                question.VerticalAlignment = System.Windows.VerticalAlignment.Top;

                // Only questions after the first get a 5-pixel top margin, so the first sits at
                // the top of the panel.
                if (i > 0)
                {
                    // Add a margin between questions | Left | Top | Right | Bottom |
                    question.Margin = new Thickness(0, 5, 0, 0);
                }
                // Show each question here
                stackPanelQuestions.Children.Add(question);
            }
        }
        #endregion

        #region Events
      
        void UtilitiesService_SurveyQuestion_GetByCategoryIDCompleted(object sender, SurveyQuestion_GetByCategoryIDCompletedEventArgs e)
        {
            // The dialog is closed first, so it also goes away when the call failed.
            ProgressDialog.Completed(this);

            try
            {
                // A service error is rethrown so the single catch below reports it the same way as
                // a deserialization or loading failure.
                if (null != e.Error)
                {
                    /// There was an error in the call, so handle it here                    
                    throw e.Error;
                }


                /// Do something with e.Result property here
                QUASAREL.RC.CC.CH.Entities.Surveys.Question[] questions =
                        QUASAREL.Common.Serialization.Functions.Deserialize<
                                        QUASAREL.RC.CC.CH.Entities.Surveys.Question[]>(e.Result.ToString()
                        );

                LoadQuestions(questions);
            }
            catch (Exception ex)
            {
                // ShowErrorMessage puts the exception's message below this text when it has one.
                ShowErrorMessage("Failed to retrieve questions.", ex);
            }
        }

        private void ControlCategory_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing first means that if the control is loaded again, it does not fetch the
            // questions a second time and append them twice.
            this.Loaded -= ControlCategory_Loaded;
            LoadCategory();
         
        }

        #endregion




      
    }
}
