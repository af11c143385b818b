/*
 * Fills a help page with a title and five help lines from the Help resources, shown in the order
 * they are added.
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
    public partial class CheckSplitterHelpPage : PhoneApplicationPage
    {
        public CheckSplitterHelpPage()
        {
            InitializeComponent();

            var viewModel = new HelpPageViewModel
            {
                PageTitle = Help.CheckSplitTitle,
            };
            viewModel.HelpStrings.Add(Help.CheckSplit_Line1);
            viewModel.HelpStrings.Add(Help.CheckSplit_Line2);
            viewModel.HelpStrings.Add(Help.CheckSplit_Line3);
            viewModel.HelpStrings.Add(Help.CheckSplit_Line4);
            viewModel.HelpStrings.Add(Help.CheckSplit_Line5);
            // HelpControl exists only after InitializeComponent, so the view model is bound after
            // that call. Lines added before binding need no change notification.
            HelpControl.DataContext = viewModel;
        }
    }
}
