/*
 * Hyperlink button used as a menu pane entry, carrying a settable Type string.
 */
using System.Windows.Controls;

namespace QUASAREL.Common.UI.Controls.Menu
{
	public partial class PaneItem : HyperlinkButton
	{
        public string Type { get; set; }
        
        public PaneItem()
		{
			// Required to initialize variables
			InitializeComponent();
		}
	}
}
