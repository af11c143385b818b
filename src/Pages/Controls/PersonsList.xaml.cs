using System.Windows.Controls;

namespace CheckSplitter.Pages.Controls
{
    public partial class PersonsList : UserControl
    {
        /// <summary>
        /// Shows the new participant's name box, the add button and the participants.
        /// </summary>
        public PersonsList()
        {
            InitializeComponent();
        }
    }
}
