/*
 * Shows one answer of a survey question as a radio button labelled with the answer text. The
 * constructors store the answer and, optionally, the session and its stored answers. InitData then
 * puts the button into a group for the answer's question, so only one answer per question can be
 * checked. On Loaded the control clears its error area and fills the label. It checks the button
 * when a stored answer matches both the question and the answer ID, and disables the button for
 * read-only sessions. IsSelected reads the button's state.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using QUASAREL.Common;
using QUASAREL.Common.Functions;
using QUASAREL.RC.CC.CH.Entities;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using QUASAREL.RC.CC.CH.Entities.Surveys.Sessions;

namespace QUASAREL.RC.Survey.Controls
{
    public partial class Answer : Control
    {
        #region Constructors
        /// <summary>
        /// Only the designer can use this constructor: outside a design tool, ConstructorNotAllowed
        /// throws NotSupportedException after the XAML is initialized.
        /// </summary>
        public Answer()
        {
            InitializeComponent();
            ConstructorNotAllowed();
        }

        /// <summary>
        /// Without session data, the Loaded handler skips the check for stored answers, so the
        /// button starts unchecked and enabled.
        /// </summary>
        public Answer(QUASAREL.RC.CC.CH.Entities.Surveys.Answer answerObj)
        {
            Verify.Reference(answerObj, "answerObj");
            InitializeComponent();

            this.AnswerObj = answerObj;
            InitData();
        }
        public Answer(QUASAREL.RC.CC.CH.Entities.Surveys.Answer answerObj, SessionInfo sessionInfoObj, AnswerInfo[] answers)
        {
            Verify.Reference(answerObj, "answerObj");
            InitializeComponent();

            this.AnswerObj = answerObj;
            this.SurveySessionObj = sessionInfoObj;
            this.AnswersInfoObj = answers;
            InitData();
        }
        #endregion


        #region Properties

        public QUASAREL.RC.CC.CH.Entities.Surveys.Answer AnswerObj {
            get;
            private set;
        }

        public SessionInfo SurveySessionObj
        {
            get;
            private set;
        }

        public AnswerInfo[] AnswersInfoObj
        {
            get;
            private set;
        }
        /// <summary>
        /// IsChecked is a nullable bool, so null (indeterminate) counts as not selected.
        /// </summary>
        public bool IsSelected {
            get {
                return(
                    radioButton.IsChecked.HasValue && radioButton.IsChecked.Value
                );
            }
        }
        #endregion


        #region Private

        private void InitData()
        {
            // The group name comes from the question ID, e.g. question 12 gives myGroup_12.
            // QuestionID is read through Value, so it must be set.
            this.radioButton.GroupName = string.Format("myGroup_{0}", AnswerObj.QuestionID.Value);
        }

        #endregion

        #region Public

        public bool Validate()
        {
            return true;            
        }

        #endregion 


        void ShowError(string err)
        {
            string error = QUASAREL.Common.Functions.String.GetTrimmedString(err);
            textBlockValidationError.Text = error;

            // The panel is shown only when the trimmed text passes Verify.String. The Loaded
            // handler calls ShowError(null) to reset the area.
            this.dockPanelValidation.Visibility = Verify.String(textBlockValidationError.Text) ?
                        Visibility.Visible : Visibility.Collapsed;
        }

        #region Events

        
        private void ControlAnswer_Loaded(object sender, RoutedEventArgs e)
        {
            ShowError(null);

           
            textBlockAnswer.Text = AnswerObj.Text;
            // Check if this answer was selected previously
            if (null != SurveySessionObj)
            {
                // Every stored answer is compared. A match on both question ID and answer ID
                // checks the button, and no match leaves it as it was.
                foreach (AnswerInfo ansInfo in this.AnswersInfoObj)
                {
                    if ((AnswerObj.QuestionID == ansInfo.QuestionId) &&
                        (AnswerObj.ID == ansInfo.Answer.SurveyAnswerId))
                    {
                        this.radioButton.IsChecked = true;
                    }
                }

                // Disabling comes after the check, so an earlier selection stays visible but
                // cannot be changed.
                if (SurveySessionObj.ReadOnly)
                {
                    this.radioButton.IsEnabled = false;
                }
            }
        }
        #endregion


    }
}
