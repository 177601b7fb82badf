using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using QUASAREL.Common;
using Functions = QUASAREL.Common.Serialization.Functions;
using QUASAREL.Common.UI.Controls;
using NotificationDialog = QUASAREL.Common.UI.Controls.NotificationDialog;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using QUASAREL.RC.Survey.Controls.Utilities;
using Entities = QUASAREL.RC.CC.CH.Entities;

namespace QUASAREL.RC.Survey.Controls
{
	public partial class Question : Control
	{
		// -----------------------------------------------------------------------

		#region Members

		// Internal variables.
		private Survey						m_survey = null;									// Survey Object.
		private Entities.Surveys.Question	m_question = null;									// Question Object.
		/// <summary>
		/// Copied from the question at construction and read when the control loads; null falls
		/// back to vertical.
		/// </summary>
		private Entities.Surveys.Question.eAnswersFlowDirection? answersFlowDirection = null;

		#endregion

		// -----------------------------------------------------------------------

		#region Public Properties

		public Entities.Surveys.Question QuestionObj
		{
			get { return m_question; }
			private set { m_question = value; }
		}

		public Survey SurveyObj
		{
			get { return m_survey; }
			private set { m_survey = value; }
		}

		// Returns the question's comment.
		public string Comment
		{
			// Leading and trailing spaces are trimmed before the comment is returned.
			get
			{
				// Trim the comment down.
				return QUASAREL.Common.Functions.String.GetTrimmedString(textBoxComment.Text);
			}
		}

		// Returns true if the question is valid.
		public bool IsValid
		{
			get
			{
				return true;
			}
		}

		#endregion

		// -----------------------------------------------------------------------

		#region Constructor And Inits

		public Question()
		{
			InitializeComponent();

			ConstructorNotAllowed();
		}

		// Inits this question.
		public Question(Entities.Surveys.Question questionObj, Survey survey)
		{
			// Only the question is checked for null; survey is dereferenced later when the control
			// loads, so a null survey fails there.
			Verify.Reference(questionObj, "questionObj");

			InitializeComponent();

			// Each instance has its own client (Control.UtilitiesService), so this handler sees only
			// the answers fetched for this question.
			UtilitiesService.SurveyAnswer_GetByQuesionIDCompleted +=
					new EventHandler<SurveyAnswer_GetByQuesionIDCompletedEventArgs>(UtilitiesService_SurveyAnswer_GetByQuesionIDCompleted);

			QuestionObj = questionObj;
			SurveyObj = survey;

			answersFlowDirection = questionObj.AnswersFlowDirection;
		}

		#endregion

		// -----------------------------------------------------------------------

		#region Validation Functions

		// Checks the entire user interface for validity.
		public bool Validate()
		{
			// Any earlier message is cleared first so a passing check leaves no stale error
			// visible.
			ShowError(null);

			bool isValid = true;
			bool isAllEmpty = true;

			// Every answer is validated, not stopping at the first failure, so each can show its
			// own state; invalid data is reported before a missing choice.
			foreach (Answer answer in stackPanelAnswers.Children)
			{
				if (answer.IsSelected == true)
				{
					isAllEmpty = false;
				}

				if (answer.Validate() == false)
				{
					isValid = false;
				}
			}

			// Not valid, end here.
			if (isValid == false)
			{
				ShowError("Invalid data");
				return false;
			}
			else if (isAllEmpty == true)
			{
				ShowError("Please select the answer.");
				return false;
			}
			else
				return true;
		}

		private void ShowError(string err)
		{
			string error = QUASAREL.Common.Functions.String.GetTrimmedString(err);
			textBlockValidationError.Text = error;
			// The panel is shown only when the trimmed message is non-empty, so ShowError(null) or
			// whitespace hides it.
			dockPanelValidation.Visibility = Verify.String(textBlockValidationError.Text) == false ? Visibility.Collapsed : Visibility.Visible;
		}

		#endregion

		// -----------------------------------------------------------------------

		#region Private Load Functions

		// Loads this question's answers from the server.
		private void LoadQuestion()
		{
			// Update the user interface.
			textBlockQuestion.Text = QuestionObj.Text;

			// Load an existing response if the user has one.
			if (SurveyObj.SurveySessionObj != null)
			{
				// With several stored answers for this question, the comment of the last one wins.
				foreach (var answer in SurveyObj.Answers)
				{
					// Is this the question selected in the answer?
					if (QuestionObj.ID == answer.QuestionId)
					{
						textBoxComment.Text = answer.Answer.Comment;
					}
				}

				// Session is read only. Don't allow the user to edit anything.
				if (SurveyObj.SurveySessionObj.ReadOnly == true)
				{
					textBoxComment.IsReadOnly = true;
				}
			}

			// Notify the user of the retrieval.
			NotificationDialog.ProgressDialog.InProgress(this,
				"Loading Answers for Question {0}", QuestionObj.ID.Value);

			// Send the query.
			UtilitiesService.SurveyAnswer_GetByQuesionIDAsync(QuestionObj.ID.Value);
		}

		// Add survey controls that were loaded
		private void LoadAnswers(Entities.Surveys.Answer[] answers)
		{
			// A null result stops here and is reported through the service handler's error
			// message.
			Verify.Reference(answers, "answers");

			for (int i = 0; i < answers.Length; ++i)
			{
				// A pause is inserted between answer controls after the first, as each one may
				// start its own work.
				if (i > 0)
					SleepBetweenRepetitiveAsyncCalls();

				Answer answer = new Answer(answers[i], SurveyObj.SurveySessionObj, SurveyObj.Answers);
				// Named by answer ID, so two answers with the same ID would give duplicate names
				// in one panel.
				answer.Name = string.Format("controlAnswer_{0}", answers[i].ID.Value);
				answer.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
				answer.VerticalAlignment = System.Windows.VerticalAlignment.Top;

				// Load the next control's margins.
				if (i > 0)
				{
					// Horizontal Orientation
					if (stackPanelAnswers.Orientation == System.Windows.Controls.Orientation.Horizontal)
					{
						answer.Margin = new Thickness(20, 0, 0, 0);
					}
					// Vertial orientation.
					else
					{
						answer.Margin = new Thickness(0, 5, 0, 0);
					}
				}

				stackPanelAnswers.Children.Add(answer);

				// Calculate the value of the question eachtime an answer is clicked.
				answer.radioButton.Checked += new RoutedEventHandler(radioButton_Checked);
			}
		}

		// A new answer has been clicked, re-calculate the value of this survey.
		public void radioButton_Checked(object sender, RoutedEventArgs e)
		{
			SurveyObj.Calculate_AnswerClick();
		}

		#endregion

		// -----------------------------------------------------------------------

		#region Service Events

		private void UtilitiesService_SurveyAnswer_GetByQuesionIDCompleted(object sender, SurveyAnswer_GetByQuesionIDCompletedEventArgs e)
		{
			NotificationDialog.ProgressDialog.Completed(this);

			try
			{
				if (e.Error != null)
					throw e.Error;

				Entities.Surveys.Answer[] answers = Functions.Deserialize<Entities.Surveys.Answer[]>(e.Result.ToString());

				LoadAnswers(answers);
			}
			catch (Exception ex)
			{
				ShowErrorMessage("Failed to retrieve answers.", ex);
			}
		}

		#endregion

		// -----------------------------------------------------------------------

		#region Control Events

		private void ControlQuestion_Loaded(object sender, RoutedEventArgs e)
		{
			// Loaded again when shown again, as in a tab: the answers are fetched only once.
			this.Loaded -= ControlQuestion_Loaded;

			// Clear the error message.
			ShowError(null);

			// Set the question orientation.
			switch (QUASAREL.Common.Functions.Nullable<Entities.Surveys.Question.eAnswersFlowDirection>.GetSafe(answersFlowDirection,
				Entities.Surveys.Question.eAnswersFlowDirection.Vertical))
			{
				case Entities.Surveys.Question.eAnswersFlowDirection.Vertical:
					stackPanelAnswers.Orientation = Orientation.Vertical;
					break;

				// Any direction other than vertical is shown as a horizontal row.
				default:
					stackPanelAnswers.Orientation = Orientation.Horizontal;
					break;
			}

			// Perform any initialization.
			LoadQuestion();
		}

		#endregion
}
}
