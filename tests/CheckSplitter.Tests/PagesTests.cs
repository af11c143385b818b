/*
 * Checks the pages reached from bar buttons. Each help button, found by the pivot item's name,
 * navigates the root frame to a help page whose HelpControl view model has the title from Help and
 * only non-empty lines. The About page shows the version, and its three links, told apart by Tag,
 * launch the email, review and share tasks. Elements walks panels and content to find those links.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CheckSplitter.Pages;
using CheckSplitter.Resources;
using CheckSplitter.ViewModels;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using Xunit;

namespace CheckSplitter.Tests
{
    public class PagesTests : Phone
    {
        [Theory]
        [InlineData("ParticipantListItem", "PersonsHelpPage", "ParticipantsTitle")]
        [InlineData("CheckSplitItem", "CheckSplitterHelpPage", "CheckSplitTitle")]
        [InlineData("SummmaryItem", "Summary", "Summary")]
        public void EachHelpButtonOpensItsPageWithATitleAndLinesFromHelp(string item, string page, string title)
        {
            Tap(Show(item), AppResources.HelpAppBarButton);

            var help = (PhoneApplicationPage)App.RootFrame.Content;
            Assert.Equal("CheckSplitter.Pages.HelpPages." + page, help.GetType().FullName);
            var lines = (HelpPageViewModel)((FrameworkElement)help.FindName("HelpControl")).DataContext;
            // The title argument names a static property of Help, such as CheckSplitTitle, hence
            // GetValue(null).
            Assert.Equal(typeof(Help).GetProperty(title).GetValue(null), lines.PageTitle);
            Assert.NotEmpty(lines.HelpStrings);
            Assert.All(lines.HelpStrings, line => Assert.False(string.IsNullOrEmpty(line)));
        }

        [Fact]
        public void AboutShowsTheManifestVersionAndItsLinksOpenFeedbackReviewAndShare()
        {
            Tap(Show("ParticipantListItem"), AppResources.AboutButtonText);
            var about = Assert.IsType<AboutPage>(App.RootFrame.Content);
            Assert.Equal("1.2.182.0", ((TextBlock)about.FindName("_versionText")).Text);
            var links = Elements(about).OfType<HyperlinkButton>().ToList();

            // Each tap is checked against LauncherTask.Shown right after it, so each assert sees
            // the task that this link launched.
            links.First(l => (string)l.Tag == "Feedback").Tap();
            var mail = Assert.IsType<EmailComposeTask>(LauncherTask.Shown);
            Assert.Equal(string.Format(AppResources.Feedback_Subject, "1.2.182.0"), mail.Subject);
            links.First(l => (string)l.Tag == "Review").Tap();
            Assert.IsType<MarketplaceReviewTask>(LauncherTask.Shown);
            links.First(l => (string)l.Tag == "Share").Tap();
            Assert.Equal(AppResources.About_ShareText, Assert.IsType<ShareLinkTask>(LauncherTask.Shown).Message);
        }

        /// <summary>The element and all that its panels and content hold.</summary>
        private static IEnumerable<object> Elements(object element)
        {
            // Unlike XamlLoader.Children, this does not walk an ItemsControl's items. A null
            // Content is yielded as an element and ends the walk there, and OfType drops it
            // afterwards.
            var children = element is Panel ? ((Panel)element).Children
                : element is ContentControl ? new[] { ((ContentControl)element).Content }
                : element is UserControl ? new[] { ((UserControl)element).Content }
                : Enumerable.Empty<object>();
            return new[] { element }.Concat(children.SelectMany(Elements));
        }
    }
}
