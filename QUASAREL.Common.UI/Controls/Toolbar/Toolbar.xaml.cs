using System.Windows.Controls;

namespace QUASAREL.Common.UI.Controls.Toolbar
{
	public partial class Toolbar : StackPanel
	{
		/// <summary>
		/// StackPanel subclass whose markup adds nothing, so callers add toolbar items.
		/// </summary>
		public Toolbar()
		{
			// Required to initialize variables
			InitializeComponent();
		}
	}
}
