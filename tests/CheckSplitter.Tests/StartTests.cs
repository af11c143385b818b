/*
 * Checks the app's start state: the root frame shows MainPage with data already loaded, each pivot
 * item's application bar mirrors its view model, and the About menu item opens AboutPage.
 */
using System.Collections.Generic;
using System.Linq;
using CheckSplitter.Core;
using CheckSplitter.Pages;
using CheckSplitter.Resources;
using Microsoft.Phone.Shell;
using Xunit;

namespace CheckSplitter.Tests
{
    public class StartTests : Phone
    {
        [Fact]
        public void MainPageShowsEachItemsBarAfterLoadingDataAndAboutOpens()
        {
            var model = App.ViewModel;
            Assert.IsType<MainPage>(App.RootFrame.Content);
            Assert.True(model.IsDataLoaded);

            // Maps each pivot item name, as passed to Show, to the view model whose ApplicationBar
            // items should drive that item's bar.
            var items = new Dictionary<string, BaseViewModel>
            {
                { "ParticipantListItem", model.ParticipantsListViewModel },
                { "CheckSplitItem", model.CheckSplitterViewModel },
                { "SummmaryItem", model.SummaryViewModel },
            };
            foreach (var item in items)
            {
                var bar = Show(item.Key);
                // Texts are compared in order, so a missing, extra or reordered button fails the
                // test.
                Assert.Equal(item.Value.ApplicationBar.Select(i => i.Text), bar.Buttons.Cast<ApplicationBarMenuItem>().Select(b => b.Text));
                Assert.Equal(AppResources.AboutButtonText, bar.MenuItems.Cast<ApplicationBarMenuItem>().Last().Text);
            }
            Assert.Equal(ApplicationBarMode.Minimized, Show("ParticipantListItem").Mode);

            Tap(Show("SummmaryItem"), AppResources.AboutButtonText);
            Assert.IsType<AboutPage>(App.RootFrame.Content);
        }
    }
}
