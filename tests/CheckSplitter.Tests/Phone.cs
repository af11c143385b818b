using System;
using System.IO.IsolatedStorage;
using System.Linq;
using CheckSplitter;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using PhoneHost;
using Xunit;

// The app's view model and the phone are one per process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CheckSplitter.Tests
{
    /// <summary>
    /// The app started as the start program starts it, shared by the tests; each test begins with no
    /// participants, no history, no rates and an empty isolated store, and leaves it so.
    /// </summary>
    public abstract class Phone : IDisposable
    {
        private static PhoneApplicationPage page;

        protected Phone()
        {
            if (page == null)
            {
                Restart();
            }
            Clean();
        }

        public static PhoneApplicationPage Page { get { return page; } }

        public void Dispose()
        {
            Clean();
        }

        /// <summary>Starts the app again, as the phone does at the next launch.</summary>
        protected static void Restart()
        {
            page = Program.Start();
            Program.FlickThrough(Program.FindPivot(page), item => { });
        }

        /// <summary>Selects the pivot item and returns the bar it shows.</summary>
        protected static IApplicationBar Show(string itemName)
        {
            var pivot = Program.FindPivot(page);
            pivot.SelectedItem = pivot.Items.Cast<PivotItem>().Single(i => i.Name == itemName);
            return page.ApplicationBar;
        }

        protected static void Tap(IApplicationBar bar, string text)
        {
            bar.Buttons.Cast<ApplicationBarMenuItem>().Concat(bar.MenuItems.Cast<ApplicationBarMenuItem>())
                .First(b => b.Text == text).Tap();
        }

        protected static void Answer(CustomMessageBoxResult result, string typed = null)
        {
            CustomMessageBox.Shown.Answer(result, typed);
        }

        private static void Clean()
        {
            var model = App.ViewModel;
            while (model.CheckSplitterViewModel.RollbackButtonAvailable)
            {
                model.CheckSplitterViewModel.RollbackLastSplitCommand.Execute(null);
            }
            foreach (var participant in model.ParticipantsListViewModel.Participants.ToList())
            {
                participant.RemoveParticipantCommand.Execute(null);
            }
            model.SummaryViewModel.SetTipsPercentCommand.Execute(0m);
            model.SummaryViewModel.SetTaxPercentCommand.Execute(0m);
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (store.FileExists("People.xml"))
                {
                    store.DeleteFile("People.xml");
                }
            }
            foreach (var key in new[] { "TipsPercentValue", "TaxPercentValue", "SetLocale" })
            {
                IsolatedStorageSettings.ApplicationSettings.Remove(key);
            }
            while (App.RootFrame.CanGoBack)
            {
                App.RootFrame.GoBack();
            }
        }
    }
}
