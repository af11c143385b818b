/*
 * Runs Demo from the check-split pivot item's bar under en-US and checks the sample it fills in:
 * four participants seated at the table, a tax of 10 and tips of 15. It then checks that a
 * language item takes effect only at the next start, and that Reset language removes the saved
 * SetLocale setting.
 */
using System.Globalization;
using System.IO.IsolatedStorage;
using System.Linq;
using Xunit;

namespace CheckSplitter.Tests
{
    public class DemoTests : Phone
    {
        [Fact]
        public void DemoFillsTheCulturesSampleAndALanguageItemAppliesAtTheNextStart()
        {
            var culture = CultureInfo.CurrentCulture;
            var uiCulture = CultureInfo.CurrentUICulture;
            try
            {
                // Set before Demo because the names checked below are the en-US sample.
                CultureInfo.CurrentCulture = new CultureInfo("en-US");
                var bar = Show("CheckSplitItem");
                Tap(bar, "Demo");
                var model = App.ViewModel;
                Assert.Equal(new[] { "Freeman", "Natan Drake", "Master Chief", "Dovahkiin" },
                    model.ParticipantsListViewModel.Participants.Select(p => p.Name));
                Assert.Equal(4, model.CheckSplitterViewModel.Persons.Count);
                Assert.Equal(10m, model.SummaryViewModel.TaxPercentValue);
                Assert.Equal(15m, model.SummaryViewModel.TipsPercentValue);

                Tap(bar, "Set lang to :ru-RU");
                // The tap alone does not switch the language; only the restart applies it to the
                // culture and the root frame.
                Restart();
                Assert.Equal("ru-RU", CultureInfo.CurrentCulture.Name);
                Assert.Equal("ru-RU", App.RootFrame.Language.IetfLanguageTag);

                Tap(Show("CheckSplitItem"), "Reset language");
                Assert.False(IsolatedStorageSettings.ApplicationSettings.Contains("SetLocale"));
            }
            finally
            {
                // Both cultures are put back because the restart under ru-RU changes them for the
                // whole process, which the tests share.
                CultureInfo.CurrentCulture = culture;
                CultureInfo.CurrentUICulture = uiCulture;
            }
        }
    }
}
