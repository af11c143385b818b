/*
 * Shows the summary help page, binding HelpControl to a view model with the summary title and a
 * single help line.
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
    public partial class Summary : PhoneApplicationPage
    {
        public Summary()
        {
            InitializeComponent();

            var viewModel = new HelpPageViewModel
            {
                PageTitle = Help.Summary,
            };
            viewModel.HelpStrings.Add(Help.Summary_Line1);
            // HelpControl must already exist, so this comes after InitializeComponent.
            HelpControl.DataContext = viewModel;
        }
    }
}
