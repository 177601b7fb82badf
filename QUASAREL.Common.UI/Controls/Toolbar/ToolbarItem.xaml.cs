using System.Windows.Controls;

namespace QUASAREL.Common.UI.Controls.Toolbar
{
	public partial class ToolbarItem : HyperlinkButton
	{
		/// <summary>
		/// HyperlinkButton subclass whose markup adds nothing beyond the base control.
		/// </summary>
		public ToolbarItem()
		{
			// Required to initialize variables
			InitializeComponent();
		}
	}
}
