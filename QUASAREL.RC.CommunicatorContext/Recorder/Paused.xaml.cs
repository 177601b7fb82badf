using System.Windows;

namespace QUASAREL.RC.CommunicatorContext.Recorder
{
	/// <summary>
	/// Shown while the recording of the conversation is paused; closing it raises Closed.
	/// </summary>
	public partial class Paused : QUASAREL.Common.UI.Controls.ChildWindow
	{
		public Paused()
		{
			InitializeComponent();
		}

		public void SetPauseLength(long pauseLength)
		{
			this.textBlockPauseLength.Text = Common.Functions.TimeSpanDescription(pauseLength);
		}

		private void buttonClose_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}
	}
}
