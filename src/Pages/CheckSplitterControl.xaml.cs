/*
 * User control whose content comes wholly from markup loaded by InitializeComponent.
 */
using System.Windows.Controls;

namespace CheckSplitter.Pages
{
    public partial class CheckSplitterControl : UserControl
    {
        public CheckSplitterControl()
        {
            InitializeComponent();
        }
    }
}
