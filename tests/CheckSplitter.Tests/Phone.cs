using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Linq;
using CheckSplitter.ViewModels;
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

        /// <summary>Flicks to the pivot item (from another one) and returns the bar it shows.</summary>
        protected static IApplicationBar Show(string itemName)
        {
            var pivot = Program.FindPivot(page);
            var item = pivot.Items.Cast<PivotItem>().Single(i => i.Name == itemName);
            pivot.SelectedItem = pivot.Items.First(i => i != item);
            pivot.SelectedItem = item;
            return page.ApplicationBar;
        }

        protected static ApplicationBarMenuItem Item(IApplicationBar bar, string text)
        {
            return bar.Buttons.Cast<ApplicationBarMenuItem>().Concat(bar.MenuItems.Cast<ApplicationBarMenuItem>())
                .First(b => b.Text == text);
        }

        protected static void Tap(IApplicationBar bar, string text)
        {
            Item(bar, text).Tap();
        }

        /// <summary>Adds the participants through the list's name box and add button.</summary>
        protected static List<ParticipantViewModel> Add(params string[] names)
        {
            var list = App.ViewModel.ParticipantsListViewModel;
            foreach (var name in names)
            {
                list.NewParticipantName = name;
                list.AddParticipantCommand.Execute(null);
            }
            return list.Participants.ToList();
        }

        /// <summary>The seat at the check table of each participant, in their order.</summary>
        protected static List<CheckPersonViewModel> Seats(List<ParticipantViewModel> participants)
        {
            return participants.Select(p => App.ViewModel.CheckSplitterViewModel.Persons.Single(s => s.Participant == p)).ToList();
        }

        protected static void Split(string line, params CheckPersonViewModel[] portions)
        {
            foreach (var seat in portions)
            {
                seat.AddPortionsCommand.Execute("1");
            }
            App.ViewModel.CheckSplitterViewModel.CheckLine = line;
            App.ViewModel.CheckSplitterViewModel.SplitCheckCommand.Execute(null);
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
