/*
 * User control built solely from markup that InitializeComponent loads.
 */
using System.Windows;
using System.Windows.Controls;

namespace CheckSplitter.Pages.Controls
{
    public partial class SummaryLine : UserControl
    {
        public SummaryLine()
        {
            InitializeComponent();
        }
    }
}
