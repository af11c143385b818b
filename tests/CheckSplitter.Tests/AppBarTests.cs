/*
 * Checks how ApplicationBarManager turns a view model's command items into a phone application
 * bar. A six-item model made here is built into a bar through a small subclass, without showing
 * it. A manager set up with the app's view model is then asked to show a view name it does not
 * know, and the bar is read from the shared page that the Phone base class holds.
 */
using System.Collections.Generic;
using System.Linq;
using CheckSplitter.Core;
using CheckSplitter.Core.Services.Impl;
using CheckSplitter.Resources;
using Microsoft.Phone.Shell;
using Xunit;

namespace CheckSplitter.Tests
{
    public class AppBarTests : Phone
    {
        private class SixItems : BaseViewModel
        {
            public SixItems()
                : base(null, null)
            {
                // Six items, two more than the four that become buttons, so both halves of the
                // split can be checked: items 1 to 4 as buttons and 5 to 6 as menu items.
                ApplicationBar = Enumerable.Range(1, 6).Select(i => (IAppBarCommandItem)new AppBarCommandItem { Text = "item " + i }).ToList();
            }

            public override void Init()
            {
            }
        }

        private class Manager : ApplicationBarManager
        {
            /// <summary>
            /// Gives the test a public way to call ForViewModel, which builds the bar for the model
            /// without showing it.
            /// </summary>
            public ApplicationBar Build(BaseViewModel viewModel)
            {
                return ForViewModel(viewModel);
            }
        }

        private static IEnumerable<string> Texts(System.Collections.IList items)
        {
            return items.Cast<ApplicationBarMenuItem>().Select(i => i.Text);
        }

        [Fact]
        public void TheFirstFourItemsAreButtonsAndTheRestMenuItemsWithAboutLast()
        {
            var bar = new Manager().Build(new SixItems());

            Assert.Equal(new[] { "item 1", "item 2", "item 3", "item 4" }, Texts(bar.Buttons));
            // Take(2) because the About item comes after the model's own menu items, as the next
            // assert checks.
            Assert.Equal(new[] { "item 5", "item 6" }, Texts(bar.MenuItems).Take(2));
            Assert.Equal(AppResources.AboutButtonText, Texts(bar.MenuItems).Last());
        }

        [Fact]
        public void AnUnknownViewGetsTheDefaultBarWithOnlyAbout()
        {
            var manager = new ApplicationBarManager();
            manager.Init(App.ViewModel);
            manager.Show("Unknown");

            Assert.Equal(new[] { AppResources.AboutButtonText }, Texts(Page.ApplicationBar.Buttons));
            Assert.Empty(Page.ApplicationBar.MenuItems);
        }
    }
}
