/*
 * Drives the summary pivot item through its application bar and answers to message dialogs. Tip
 * and tax rates entered this way change each person's figures and the totals, and a new
 * MainViewModel loads them back. Rates are clamped to 0 to 300, while blank, non-numeric or
 * cancelled input leaves a rate unchanged. Name edits ignore cancel and blank input, and the
 * summary footer keeps a single AdControl after a trip to AboutPage.
 */
using System.Linq;
using System.Threading;
using System.Windows.Controls;
using AdDuplex;
using CheckSplitter.Pages;
using CheckSplitter.Resources;
using CheckSplitter.ViewModels;
using Microsoft.Phone.Controls;
using Xunit;

namespace CheckSplitter.Tests
{
    public class SummaryTests : Phone
    {
        [Fact]
        public void TipsAndTaxDialogsSetTheRatesThatRowsTotalsAndTheNextStartUse()
        {
            var seats = Seats(Add("Ann", "Bob"));
            // Four seats on a check of 100 give Ann one share of 25 and Bob three.
            Split("100", seats[0], seats[1], seats[1], seats[1]);
            var summary = App.ViewModel.SummaryViewModel;
            var bar = Show("SummmaryItem");

            Tap(bar, AppResources.SetTipsButton);
            Answer(CustomMessageBoxResult.LeftButton, "10");
            Tap(bar, AppResources.SetTaxCaption);
            // The rate is typed with a comma and must be read as 8.5.
            Answer(CustomMessageBoxResult.LeftButton, "8,5");

            var ann = summary.Persons.Single(p => p.Participant == seats[0]);
            // Worked values: 25 plus 10% tips is 27.5, 25 plus 8.5% tax is 27.125, and both
            // together give 25 + 2.5 + 2.125 = 29.625; the check total is 100 + 10 + 8.5 = 118.5.
            Assert.Equal(27.5m, ann.SumWithTips);
            Assert.Equal(27.125m, ann.SumWithoutTips);
            Assert.Equal(29.625m, ann.FinalSum);
            Assert.Equal(10m, summary.TipsAmount);
            Assert.Equal(8.5m, summary.TaxAmount);
            Assert.Equal(118.5m, summary.TotalSum);

            var next = new MainViewModel();
            next.LoadData();
            Assert.True(SpinWait.SpinUntil(() => next.IsDataLoaded, 5000));
            Assert.Equal(10m, next.SummaryViewModel.TipsPercentValue);
            Assert.Equal(8.5m, next.SummaryViewModel.TaxPercentValue);
        }

        [Fact]
        public void RateDialogsClampTo0To300AndIgnoreBlankUnreadableOrCancelledInput()
        {
            var summary = App.ViewModel.SummaryViewModel;
            var bar = Show("SummmaryItem");

            Tap(bar, AppResources.SetTipsButton);
            Answer(CustomMessageBoxResult.LeftButton, "450");
            Tap(bar, AppResources.SetTaxCaption);
            Answer(CustomMessageBoxResult.LeftButton, "-5");
            Assert.Equal(300m, summary.TipsPercentValue);
            Assert.Equal(0m, summary.TaxPercentValue);

            // Each of these answers is ignored, so the clamped 300 stays in place.
            foreach (var ignored in new[] { "  ", "abc" })
            {
                Tap(bar, AppResources.SetTipsButton);
                Answer(CustomMessageBoxResult.LeftButton, ignored);
            }
            Tap(bar, AppResources.SetTipsButton);
            // RightButton cancels the dialog, so 20 is not applied.
            Answer(CustomMessageBoxResult.RightButton, "20");
            Assert.Equal(300m, summary.TipsPercentValue);
        }

        [Fact]
        public void EditDialogKeepsTheNameWhenCancelledOrBlank()
        {
            var ann = Add("Ann")[0];

            ann.EditParticipantNameCommand.Execute(ann);
            Answer(CustomMessageBoxResult.RightButton, "Bob");
            ann.EditParticipantNameCommand.Execute(ann);
            Answer(CustomMessageBoxResult.LeftButton, " ");

            Assert.Equal("Ann", ann.Name);
        }

        [Fact]
        public void SummaryViewKeepsOneAdInItsFooterWhenShownAgain()
        {
            var item = (PivotItem)Page.FindName("SummmaryItem");
            var view = (Summary)((ContentControl)((Grid)item.Content).Children.Single()).Content;
            var footer = (Panel)view.FindName("Footer");
            Assert.Single(footer.Children.OfType<AdControl>());

            // Going to AboutPage and back must return the same page object, and the footer must
            // still hold exactly one AdControl, not a second one.
            Tap(Show("SummmaryItem"), AppResources.AboutButtonText);
            App.RootFrame.GoBack();

            Assert.Same(Page, App.RootFrame.Content);
            Assert.Single(footer.Children.OfType<AdControl>());
        }
    }
}
