using System.Reflection;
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
            Assert.Equal(typeof(Help).GetProperty(title).GetValue(null), lines.PageTitle);
            Assert.NotEmpty(lines.HelpStrings);
            Assert.All(lines.HelpStrings, line => Assert.False(string.IsNullOrEmpty(line)));
        }

        [Fact]
        public void AboutShowsTheManifestVersionAndOpensFeedbackReviewAndShare()
        {
            Tap(Show("ParticipantListItem"), AppResources.AboutButtonText);
            var about = Assert.IsType<AboutPage>(App.RootFrame.Content);
            Assert.Equal("1.2.182.0", ((TextBlock)about.FindName("_versionText")).Text);

            var click = typeof(AboutPage).GetMethod("HyperlinkButton_Click", BindingFlags.Instance | BindingFlags.NonPublic);
            click.Invoke(about, new object[] { new HyperlinkButton { Tag = "Feedback" }, new RoutedEventArgs() });
            var mail = Assert.IsType<EmailComposeTask>(LauncherTask.Shown);
            Assert.Equal(string.Format(AppResources.Feedback_Subject, "1.2.182.0"), mail.Subject);
            click.Invoke(about, new object[] { new HyperlinkButton { Tag = "Review" }, new RoutedEventArgs() });
            Assert.IsType<MarketplaceReviewTask>(LauncherTask.Shown);
            click.Invoke(about, new object[] { new HyperlinkButton { Tag = "Share" }, new RoutedEventArgs() });
            Assert.Equal(AppResources.About_ShareText, Assert.IsType<ShareLinkTask>(LauncherTask.Shown).Message);
        }
    }
}
