using System.Windows.Controls;
namespace QUASAREL.Common.UI.Controls.Menu
{
	public partial class Pane : StackPanel
	{
		/// <summary>
		/// StackPanel subclass whose markup adds nothing, so callers add the items.
		/// </summary>
		public Pane()
		{
			// Required to initialize variables
			InitializeComponent();
		}
	}
}
