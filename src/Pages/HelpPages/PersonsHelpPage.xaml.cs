/*
 * Shows the participants help, a title and two help lines from the Help resources, bound to
 * HelpControl.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using CheckSplitter.ViewModels;
using CheckSplitter.Resources;

namespace CheckSplitter.Pages.HelpPages
{
    public partial class PersonsHelpPage : PhoneApplicationPage
    {
        public PersonsHelpPage()
        {
            InitializeComponent();

            var viewModel = new HelpPageViewModel
            {
                PageTitle = Help.ParticipantsTitle,
            };
            viewModel.HelpStrings.Add(Help.Participants_Line1);
            viewModel.HelpStrings.Add(Help.Participants_Line2);
            // Binding happens after InitializeComponent, which creates HelpControl, and after the
            // lines are in place.
            HelpControl.DataContext = viewModel;
        }
    }
}
