/*
 * Connects this control to the Lync conversation that hosts it. It turns panel actions into
 * serialized context messages sent over that conversation, and routes the context messages it
 * receives to the agent or supervisor panel. Incoming data is moved to the UI thread and handled
 * by type in Receive. An Aplication message sets the operator type, which decides which panels are
 * visible and which panel later Info messages update. Send reuses the application id taken from
 * the most recent received message, and a timer sends an Update at a fixed interval for as long as
 * the control exists.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using QUASAREL.CC.HW.Views;
using QUASAREL.RC.CC.Messages;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Context;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Participant;
using QUASAREL.RC.CommunicatorContext.Common;
using QUASAREL.RC.CommunicatorContext.Operators;
using ConversationMessages = QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation;
using RecorderMessages = QUASAREL.RC.CC.Messages.Communicator.Lync.Recorder;
using SupervisorTools = QUASAREL.RC.CC.Messages.Supervisor.Tools;
using Request = QUASAREL.RC.CC.Messages.Supervisor.Agent.Request;
using Caller = QUASAREL.RC.CC.Messages.Customer.Caller;

namespace QUASAREL.RC.CommunicatorContext
{
	/// <summary>
	/// Root visual of the conversation window extension: joins the agent and supervisor panels to
	/// the Lync conversation that hosts it, through the context data both exchange.
	/// </summary>
	public partial class Main : UserControl
	{
		private Conversation conversation = null;
		/// <summary>
		/// Overwritten by every received message and used as the target of every Send, so it is
		/// null until the first context data arrives.
		/// </summary>
		private string applicationId = null;
		/// <summary>
		/// Stays NotSet until an Aplication message is parsed; while it is NotSet, Info messages
		/// update neither panel.
		/// </summary>
		private Functions.OperatorType operatorType = Functions.OperatorType.NotSet;
		private DispatcherTimer keepAlive = null;

		public Main()
		{
			InitializeComponent();

			// In a design tool there is no hosting conversation, so only the XAML is loaded and
			// nothing is wired.
			if (DesignerProperties.IsInDesignTool)
				return;

			// GetHostingConversation returns object, so it is cast here; every later send and
			// receive goes through this one instance.
			this.conversation = (Conversation)LyncClient.GetHostingConversation();
			this.conversation.ContextDataReceived += conversation_ContextDataReceived;

			this.agentControls.Button_Clicked += Controls_Button_Clicked;
			this.supervisorControls.Button_Clicked += Controls_Button_Clicked;
			// Each panel callback wraps its selected value in a message and sends it at once, with
			// no check of the value.
			this.agentControls.controlCoversationClassification.SelectionChanged = id => Send(new Classification { ID = id });
			this.agentControls.controlHuntGroupInvite.SelectionChanged = invite => Send(invite);
			this.agentControls.controlQuestionnaire.SelectionChanged = code => Send(new QUASAREL.RC.CC.Messages.Communicator.Lync.Context.Questionnaire { Code = code });
			this.search.OpenParty = OpenParty;
			this.supervisorControls.RequestCustomerSurvey += supervisorControls_RequestCustomerSurvey;

			// The conversation is kept alive with an Update every interval.
			this.keepAlive = new DispatcherTimer();
			this.keepAlive.Interval = TimeSpan.FromMilliseconds(Functions.LyncConversationKeepAliveMillisecondsInterval);
			this.keepAlive.Tick += (sender, e) => Send(new ConversationMessages.Update());
			this.keepAlive.Start();
		}

		/// <summary>
		/// The SIP address of the conversation's other participant.
		/// </summary>
		private string OtherParticipantSip
		{
			// Enumerable.First throws when there is no participant other than self; Monitor,
			// Whisper and BargeIn read this anew on each click.
			get { return this.conversation.Participants.First(p => !p.IsSelf).Contact.Uri; }
		}

		private void Send(Message message)
		{
			// The callback only completes the send; nothing waits for it or looks at its outcome.
			this.conversation.BeginSendContextData(this.applicationId, Message.ContentType, Message.Serialize(message),
				result => this.conversation.EndSendContextData(result), null);
		}

		private void conversation_ContextDataReceived(object sender, ContextEventArgs e)
		{
			// Lync raises this off the UI thread.
			Dispatcher.BeginInvoke(() => Receive(new MessageContextArgs(e)));
		}

		private void Receive(MessageContextArgs args)
		{
			// This runs before the type is checked, so even a message matching no branch changes
			// the id later sends use.
			this.applicationId = args.LyncContextEventArgs.ApplicationId;
			Message message = args.Message;

			if (message is Aplication)
			{
				// The parse ignores case, so a Context of "agent" gives Agent: the agent panel and
				// search show and the supervisor panel collapses. A text that names no member
				// throws.
				this.operatorType = (Functions.OperatorType)Enum.Parse(typeof(Functions.OperatorType), ((Aplication)message).Context, true);
				bool agent = Functions.OperatorType.Agent == this.operatorType;
				this.agentControls.Visibility = agent ? Visibility.Visible : Visibility.Collapsed;
				this.search.Visibility = this.agentControls.Visibility;
				this.supervisorControls.Visibility = Functions.OperatorType.Supervisor == this.operatorType ? Visibility.Visible : Visibility.Collapsed;
			}
			else if (message is Caller)
			{
				Caller caller = (Caller)message;
				this.agentControls.LoadData(caller.Telephone);
				this.agentControls.controlCoversationClassification.LoadClassifications(caller.CustomerEndPointId);
			}
			else if (message is ConversationMessages.Info)
			{
				ConversationMessages.Info info = (ConversationMessages.Info)message;
				if (Functions.OperatorType.Agent == this.operatorType)
				{
					this.agentControls.UpdateInfo(info);
					this.agentControls.coversationInfo.LoadConversationInfo(info);
					this.agentControls.controlHuntGroupInvite.LoadConversationInfo(info);
				}
				else if (Functions.OperatorType.Supervisor == this.operatorType)
				{
					this.supervisorControls.UpdateInfo(info);
					this.supervisorControls.coversationInfo.LoadConversationInfo(info);
				}
			}
			else if (message is StatusList)
			{
				// StatusList goes to the supervisor panel whatever the operator type is.
				this.supervisorControls.LoadParticipants((StatusList)message);
			}
			else if (message is Request)
			{
				// Request text is shown in the agent panel whatever the operator type is.
				this.agentControls.ShowInlineMessage(((Request)message).RequestText, true, null, true);
			}
		}

		private void Controls_Button_Clicked(object sender, Controls.ButtonsEventArgs e)
		{
			// Button types with no case here send nothing.
			switch (e.ButtonType)
			{
				case Controls.ButtonType.Hold:
					Send(new ConversationMessages.Hold());
					break;
				case Controls.ButtonType.Resume:
					Send(new ConversationMessages.Resume());
					break;
				case Controls.ButtonType.RecorderPause:
					Send(new RecorderMessages.Pause());
					break;
				case Controls.ButtonType.RecorderResume:
					Send(new RecorderMessages.Resume());
					break;
				case Controls.ButtonType.Monitor:
					Send(new SupervisorTools.Monitor(OtherParticipantSip));
					break;
				case Controls.ButtonType.Whisper:
					Send(new SupervisorTools.Whisper(OtherParticipantSip));
					break;
				case Controls.ButtonType.BargeIn:
					Send(new SupervisorTools.BargeIn(OtherParticipantSip));
					break;
			}
		}

		private void OpenParty(BeneficiaryInfo beneficiaryInfo)
		{
			// A missing id is sent as 0. For example, ApplicantID 42 with PartyID null sends HW {
			// ApplicantID = 42, PartyID = 0 }.
			Send(new HW { ApplicantID = beneficiaryInfo.ApplicantID ?? 0, PartyID = beneficiaryInfo.PartyID ?? 0 });
		}

		private void supervisorControls_RequestCustomerSurvey(object sender, CustomerSurvey.RequestCustomerSurveyArgs e)
		{
			// The configured text gets the current presence name as its first format argument.
			Send(new Request { RequestText = string.Format(Common.Config.Main.RequestConversationHandoverForSurveyMessage, Functions.GetCurrentPresenceName(this.conversation)) });
		}
	}
}
