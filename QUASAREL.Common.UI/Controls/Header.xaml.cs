/*
 * Wraps a user control whose Text property reads and writes the text of its header text block.
 */
using System.Windows.Controls;

namespace QUASAREL.Common.UI.Controls
{
	public partial class Header : UserControl
	{
		static Header()
		{
		}
		
		public Header()
		{
			// Required to initialize variables
			InitializeComponent();
		}

		public string Text
		{
			get { return textBlockHeaderText.Text; }
			set { textBlockHeaderText.Text = value; }
		}
	}
}
