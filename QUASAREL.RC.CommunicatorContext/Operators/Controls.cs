/*
 * Base class for operator controls, where derived controls supply the Hold and Resume buttons.
 * This class enables those buttons from the conversation state and shows or closes the recorder
 * pause window. It reports button clicks through the Button_Clicked event.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using QUASAREL.Common;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation;
using QUASAREL.RC.CommunicatorContext.Common.Pages.Controls;
using QUASAREL.RC.CommunicatorContext.Recorder;

namespace QUASAREL.RC.CommunicatorContext.Operators
{
	public class Controls : Common.Pages.Controls.Control
	{
		// Constructors
		public Controls()
		{
			this.Loaded += this.Controls_Loaded;
			this.ConversationGuid = Guid.Empty;
		}

		/// <summary>
		/// Derived classes must override ButtonHold and ButtonResume, because the base getters
		/// throw NotImplementedException, which UpdateInfo and OnLoaded would hit at run time.
		/// </summary>
		protected virtual Button ButtonHold
		{
			get { throw new NotImplementedException("ButtonHold"); }
		}

		protected virtual Button ButtonResume
		{
			get { throw new NotImplementedException("ButtonResume"); }
		}

		/// <summary>
		/// Guid.Empty until the first UpdateInfo call.
		/// </summary>
		public Guid ConversationGuid { get; private set; }

		// Methods
		public virtual void UpdateInfo(Info conversationInfo)
		{
			Verify.Reference(conversationInfo, "conversationInfo");

			// Resume is enabled only while the conversation is on hold, and Hold only when it is
			// not.
			this.ButtonResume.IsEnabled = conversationInfo.IsOnHold;
			this.ButtonHold.IsEnabled = !this.ButtonResume.IsEnabled;

			if (conversationInfo.RecorderPauseLength.HasValue)
			{
				// The pause window is created and shown once, and later calls only update its
				// length.
				if (null == this.recorderPaused)
				{
					this.recorderPaused = new Recorder.Paused();
					this.recorderPaused.Closed += this.recorderPaused_Closed;
					this.recorderPaused.Show();
				}
				this.recorderPaused.SetPauseLength(conversationInfo.RecorderPauseLength.Value);
			}
			else
			{
				if (null != this.recorderPaused)
					this.recorderPaused.Close();
			}

			this.ConversationGuid = conversationInfo.Guid;
		}

		protected virtual void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Handlers are wired only at run time because the designer cannot supply the
			// overridden buttons. Loaded comes again each time the control is shown again, so a
			// handler is removed before it is added.
			if (!DesignerProperties.IsInDesignTool)
			{
				this.ButtonHold.Click -= this.ButtonHold_Click;
				this.ButtonHold.Click += this.ButtonHold_Click;
				this.ButtonResume.Click -= this.ButtonResume_Click;
				this.ButtonResume.Click += this.ButtonResume_Click;
			}
		}

		private void Controls_Loaded(object sender, RoutedEventArgs e)
		{
			this.OnLoaded(sender, e);
		}

		#region Events

		// Events
		public enum ButtonType { Monitor, Whisper, BargeIn, Hold, Resume, RecorderPause, RecorderResume };

		public class ButtonsEventArgs : EventArgs
		{
			public ButtonsEventArgs(ButtonType buttonType)
			{
				this.ButtonType = buttonType;
			}

			public ButtonType ButtonType { get; private set; }
		}

		public event EventHandler<ButtonsEventArgs> Button_Clicked;

		/// <summary>
		/// Virtual so derived controls can intercept clicks before raising Button_Clicked or
		/// instead of it; with no subscriber, a click does nothing.
		/// </summary>
		protected virtual void HandleButtonClicked(object sender, ButtonsEventArgs e)
		{
			if (null != Button_Clicked)
			{
				Button_Clicked(sender, e);
			}
		}

		private void ButtonResume_Click(object sender, RoutedEventArgs e)
		{
			this.HandleButtonClicked(sender, new ButtonsEventArgs(ButtonType.Resume));
		}

		private void ButtonHold_Click(object sender, RoutedEventArgs e)
		{
			this.HandleButtonClicked(sender, new ButtonsEventArgs(ButtonType.Hold));
		}

		private Paused recorderPaused = null;
		/// <summary>
		/// Any close of the pause window, by the user or by UpdateInfo, clears the reference so the
		/// next pause opens a new window, and reports RecorderResume.
		/// </summary>
		private void recorderPaused_Closed(object sender, EventArgs e)
		{
			this.recorderPaused = null;
			this.HandleButtonClicked(sender, new ButtonsEventArgs(ButtonType.RecorderResume));
		}

		#endregion
	}
}
