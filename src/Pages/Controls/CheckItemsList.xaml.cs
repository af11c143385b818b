using System.Windows.Controls;

namespace CheckSplitter.Pages.Controls
{
    public partial class CheckItemsList : UserControl
    {
        /// <summary>
        /// Shows the check line box, the split button and the persons at the table.
        /// </summary>
        public CheckItemsList()
        {
            InitializeComponent();
        }
    }
}
