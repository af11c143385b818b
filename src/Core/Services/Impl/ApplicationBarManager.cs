/*
 * Builds one phone application bar per pivot view from each view model's command list and puts the
 * matching bar on the current page. Init must run first, because it fills the name-to-bar map that
 * Show reads. Show falls back to the "Default" bar for any name it does not know. Each command
 * item becomes an icon button whose enabled state follows the item's property changes and whose
 * click runs the item's command. Every bar gets its own about button, which navigates to the about
 * page.
 */
using System;
using System.ComponentModel;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Collections.Generic;
using System.Windows;
using CheckSplitter.Core.Services.Interfaces;
using CheckSplitter.Resources;
using CheckSplitter.ViewModels;

namespace CheckSplitter.Core.Services.Impl
{
    public class ApplicationBarManager : IApplicationBarManager
    {
        /// <summary>
        /// Filled by Init. Its keys are compared with the view names passed to Show exactly as
        /// spelled.
        /// </summary>
        private IDictionary<string, ApplicationBar> appBarMap;

        protected ApplicationBar ForViewModel(BaseViewModel viewModel)
        {
            var appBar = new ApplicationBar();
            appBar.Mode = viewModel.CollapseApplicatoinBar ? ApplicationBarMode.Minimized : ApplicationBarMode.Default;
            if (viewModel.ApplicationBar != null)
            {
                for (int index = 0; index < viewModel.ApplicationBar.Count; index++)
                {
                    var icon = GetApplicationBarIconButton(viewModel.ApplicationBar[index]);
                    // Indexes 0 to 3 become buttons and later items go to the menu, so six
                    // commands give four buttons and two menu entries.
                    if (index < 4)
                    {
                        appBar.Buttons.Add(icon);
                    }
                    else
                    {
                        appBar.MenuItems.Add(icon);
                    }
                }
            }
            // The about item is added after Demo.Attach, so it ends the menu.
            Demo.Attach(appBar);
            appBar.MenuItems.Add(AboutButton());
            return appBar;
        }

        private static ApplicationBarIconButton GetApplicationBarIconButton(IAppBarCommandItem appBarCommandItem)
        {
            var applicationBarIconButton = new ApplicationBarIconButton(appBarCommandItem.IconUri);
            applicationBarIconButton.Text = appBarCommandItem.Text;
            applicationBarIconButton.IsEnabled = appBarCommandItem.IsEnabled;

            // Only items that raise change notification stay in sync; other items keep the enabled
            // state copied when the button was created.
            var inpc = appBarCommandItem as INotifyPropertyChanged;
            if (inpc != null)
            {
                inpc.PropertyChanged += (sender, args) =>
                    {
                        if (args.PropertyName == "IsEnabled")
                        {
                            applicationBarIconButton.IsEnabled = appBarCommandItem.IsEnabled; 
                        }
                    };
            }
            // The command always runs with a null parameter.
            applicationBarIconButton.Click += (sender, args) => appBarCommandItem.Command.Execute(null);
            return applicationBarIconButton;
        }

        public void Init(MainViewModel viewModel)
        {
            var appBarDefault = new ApplicationBar();
            var aboutButton = AboutButton();
            appBarDefault.Buttons.Add(aboutButton);

            this.appBarMap = new Dictionary<string, ApplicationBar>
                {
                    {"Default", appBarDefault },
                    {"ParticipantListItem", ForViewModel(viewModel.ParticipantsListViewModel)},
                    {"CheckSplitItem", ForViewModel(viewModel.CheckSplitterViewModel)},
                    {"SummmaryItem", ForViewModel(viewModel.SummaryViewModel)}
                };
        }

        public void Show(string viewName)
        {
            // An unmapped name gets the bar that holds only the about button.
            string keyName = appBarMap.ContainsKey(viewName) ? viewName : "Default";
            SetAppBar(appBarMap[keyName]);
        }

        private static void SetAppBar(IApplicationBar result)
        {
            // If the root visual is not a phone frame, nothing is changed.
            var frame = Application.Current.RootVisual as PhoneApplicationFrame;
            if (frame == null)
            {
                return;
            }
            var page = frame.Content as PhoneApplicationPage;
            page.ApplicationBar = result;
        }

        private ApplicationBarIconButton AboutButton()
        {
            var aboutButton = new ApplicationBarIconButton(new Uri("/Assets/AppBar/questionmark.png", UriKind.Relative));
            aboutButton.Text = AppResources.AboutButtonText;
            aboutButton.Click += (sender, args) =>
                {
                    var rootFrame = (PhoneApplicationFrame)Application.Current.RootVisual;
                    rootFrame.Navigate(new Uri("/Pages/AboutPage.xaml", UriKind.Relative));
                };
            return aboutButton;
        }
    }
}
