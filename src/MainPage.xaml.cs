/*
 * Hosts the pivot, binds it to the shared app view model and switches application bars as the
 * selected pivot item changes.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using CheckSplitter.Resources;
using Microsoft.Phone.Tasks;
using CheckSplitter.Core.Services.Impl;
using CheckSplitter.Core.Services.Interfaces;
using System.Globalization;

namespace CheckSplitter
{
    public partial class MainPage : PhoneApplicationPage
    {
        private readonly IApplicationBarManager applicationBarManager;

        // Constructor
        public MainPage()
        {
            DataContext = App.ViewModel;

            applicationBarManager = new ApplicationBarManager();
            // Init must come before Show, which needs the filled bar map; the participants bar is
            // shown first.
            applicationBarManager.Init(App.ViewModel);
            applicationBarManager.Show("ParticipantListItem");

            // Makes bindings in this page format values with the user's current culture.
            Language = System.Windows.Markup.XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.Name);
            InitializeComponent();
        }

        private void Pivot_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Pivot _pivot = sender as Pivot;
            PivotItem currentItem = (PivotItem)_pivot.SelectedItem;

            // Pivot item names serve as the bar map keys, and data loads lazily on the first
            // selection change.
            applicationBarManager.Show(currentItem.Name);

            if (!App.ViewModel.IsDataLoaded)
            {
                App.ViewModel.LoadData();
            }
        }
    }
}
