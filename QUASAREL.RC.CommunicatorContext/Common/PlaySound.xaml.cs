/*
 * Plays an in-memory sound through the control's media element. It can repeat the sound and shows
 * a message box when the last repetition ends.
 */
using System;
using System.Windows.Controls;
using QUASAREL.Common;
using QUASAREL.Common.Functions;
using QUASAREL.RC.CommunicatorContext.Common.Pages.Controls;
using IO = System.IO;

namespace QUASAREL.RC.CommunicatorContext.Common
{
	public partial class PlaySound : Pages.Controls.Control
	{
		public PlaySound()
		{
			this.InitializeComponent();
		}

		byte[] fileData = null;
		IO.MemoryStream fileDataStream = null;
		int? repeatCount = null;
		int repeatIndex = 0;
		string popupMessage = null;
		
		public void Play(byte[] fileData, int? repeatCount = null, string popupMessage = null)
		{
			// A call while a stream is open is ignored; the stream is cleared only by Stop or
			// after the final MediaEnded.
			if (fileDataStream != null)
				return;

			Verify.Reference(fileData, "fileData");

			this.fileData = fileData;
			this.repeatCount = repeatCount;
			this.repeatIndex = 0;
			this.popupMessage = popupMessage;

			this.PlayInternal();
		}

		private void PlayInternal()
		{
			mediaElement.Stop();

			// A new stream over the same bytes is made for each repetition, because Reset closes
			// the previous one.
			fileDataStream = new IO.MemoryStream(this.fileData);

			mediaElement.AutoPlay = true;
			mediaElement.SetSource(fileDataStream);
			mediaElement.Position = TimeSpan.Zero;
		}

		public void Stop()
		{
			Reset();
			// The repeat count restarts on an explicit Stop and on Play; Reset alone keeps it so
			// MediaEnded can count plays.
			repeatIndex = 0;
		}

		private void Reset()
		{
			if (null == fileDataStream)
				return;

			mediaElement.Stop();

			fileDataStream.Close();

			fileDataStream = null;
		}

		private void mediaElement_CurrentStateChanged(object sender, System.Windows.RoutedEventArgs e)
		{
		}

		private void mediaElement_MediaEnded(object sender, System.Windows.RoutedEventArgs e)
		{
			Reset();
			repeatIndex++;

			// repeatIndex counts finished plays, so with repeatCount 3 the sound plays three
			// times, while 0 or 1 plays it once.
			if (QUASAREL.Common.Functions.Nullable<int>.GetSafe(repeatCount, 0) > repeatIndex)
			{
				PlayInternal();
			}
			else
			{
				if (Verify.String(popupMessage))
					ShowSuccessMessage(popupMessage);
			}
		}
	}
}
