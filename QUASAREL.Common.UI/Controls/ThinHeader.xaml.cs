/*
 * Header control whose Text property reads and writes the text of the textBlockHeaderText element
 * from its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace QUASAREL.Common.UI.Controls
{
    public partial class ThinHeader : UserControl
    {
        public string Text
        {
            get { return textBlockHeaderText.Text; }
            set { textBlockHeaderText.Text = value; }
        }

        public ThinHeader()
        {
            InitializeComponent();
        }
    }
}
