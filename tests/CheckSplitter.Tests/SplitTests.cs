/*
 * Checks how a check line is split among seats by portions, undone through the bar's Undo and
 * RollbackLastSplitCommand, and reset in either of the two ways offered by a message box. It also
 * checks SafeParse and the visibility converter. Each split test seats Ann and Bob through the
 * Phone helpers. Split adds one portion for each listed seat before splitting, so a seat listed
 * twice gets two.
 */
using System.Linq;
using System.Windows;
using CheckSplitter.Core;
using CheckSplitter.Core.Converters;
using CheckSplitter.Resources;
using CheckSplitter.ViewModels.Models;
using Microsoft.Phone.Controls;
using Xunit;

namespace CheckSplitter.Tests
{
    public class SplitTests : Phone
    {
        [Fact]
        public void SplitAddsEachShareToTheSumsAndUndoOnTheBarTakesThemBack()
        {
            var seats = Seats(Add("Ann", "Bob"));
            var bar = Show("CheckSplitItem");
            Assert.False(Item(bar, AppResources.Undo).IsEnabled);
            Assert.False(Item(bar, AppResources.ResetButton).IsEnabled);

            // A pending portion alone enables Reset before any split. Split then adds one more to
            // Bob, so Bob holds two portions and Ann one.
            seats[1].AddPortionsCommand.Execute("1");
            Assert.True(Item(bar, AppResources.ResetButton).IsEnabled);
            Split("30,6", seats[0], seats[1]);

            // 30,6 is read as 30.6 and split into three portions of 10.2: Ann gets 10.2 and Bob 2
            // × 10.2 = 20.4. The split also clears the portions and the line.
            Assert.Equal(new[] { 10.2m, 20.4m }, seats.Select(s => s.Sum));
            Assert.All(seats, s => Assert.Equal(0, s.Portions));
            Assert.Null(App.ViewModel.CheckSplitterViewModel.CheckLine);
            Assert.True(Item(bar, AppResources.Undo).IsEnabled);

            Tap(bar, AppResources.Undo);
            Assert.Equal(new[] { 0m, 0m }, seats.Select(s => s.Sum));
            Assert.False(Item(bar, AppResources.Undo).IsEnabled);
        }

        [Fact]
        public void ResetEverythingZeroesTheSumsUndoablyWhilePortionsOnlyClearsPendingPortions()
        {
            var seats = Seats(Add("Ann", "Bob"));
            Split("20", seats[0], seats[1]);
            seats[0].AddPortionsCommand.Execute("1");
            var bar = Show("CheckSplitItem");

            Tap(bar, AppResources.ResetButton);
            // The right button clears only pending portions: Ann's new portion goes, and the 10
            // each from splitting 20 stays.
            Answer(CustomMessageBoxResult.RightButton);
            Assert.Equal(0, seats[0].Portions);
            Assert.Equal(new[] { 10m, 10m }, seats.Select(s => s.Sum));

            Tap(bar, AppResources.ResetButton);
            // The left button zeroes the sums as an action of its own, which the Undo below
            // reverses back to 10 each.
            Answer(CustomMessageBoxResult.LeftButton);
            Assert.Equal(new[] { 0m, 0m }, seats.Select(s => s.Sum));

            Tap(bar, AppResources.Undo);
            Assert.Equal(new[] { 10m, 10m }, seats.Select(s => s.Sum));
        }

        [Fact]
        public void SafeParseReadsACommaAsTheDecimalPointAndGivesNullForWhatItCannotRead()
        {
            Assert.Equal(12.5m, "12,5".SafeParse());
            Assert.Equal(12.5m, "12.5".SafeParse());
            // A comma and a point together are not read as 1234.5; the result is null.
            Assert.Null("1,234.5".SafeParse());
            Assert.Null("ten".SafeParse());
        }

        [Fact]
        public void SharesFollowUnevenPortionsAndNoPortionsNoLineOrAnUnreadableLineChangeNoSum()
        {
            var seats = Seats(Add("Ann", "Bob"));
            var table = App.ViewModel.CheckSplitterViewModel;

            table.CheckLine = "100";
            // No portions are set yet, so this split changes no sum.
            table.SplitCheckCommand.Execute(null);
            seats[1].AddPortionsCommand.Execute("1");
            // Adding 1 and then -1 leaves Bob with no portions.
            seats[1].AddPortionsCommand.Execute("-1");
            // Ann gets a portion but there is no line, and Bob's portion then meets an unreadable
            // line, so both sums stay 0.
            Split(null, seats[0]);
            Split("a lot", seats[1]);
            Assert.Equal(new[] { 0m, 0m }, seats.Select(s => s.Sum));

            // Portions are zeroed directly so that the next split counts only the three it adds.
            seats[0].Portions = 0;
            seats[1].Portions = 0;
            Split("100", seats[0], seats[1], seats[1]);
            Assert.Equal(100m / 3, seats[0].Sum);
            // Ann has one portion and Bob two, so 100 splits into 100/3 and 2 × 100/3, compared as
            // exact decimals.
            Assert.Equal(100m / 3 * 2, seats[1].Sum);
        }

        [Fact]
        public void UndoAfterAPersonLeftTheTableRestoresOnlyThoseStillThere()
        {
            var people = Add("Ann", "Bob");
            var seats = Seats(people);
            var table = App.ViewModel.CheckSplitterViewModel;
            Split("30", seats[0], seats[1]);
            table.ResetTableCommand.Execute(null);
            // The table now records two actions: the split of 30, and the full reset that zeroed
            // it.
            Answer(CustomMessageBoxResult.LeftButton);

            people[1].RemoveParticipantCommand.Execute(null);
            // Removing Bob strips his entries from both recorded actions.
            Assert.DoesNotContain(table.UserActions.OfType<DomainSplitAction>().Single().SplitActions, a => a.Item1 == people[1].Id);
            Assert.DoesNotContain(table.UserActions.OfType<FullResetAction>().Single().RemovedItems, a => a.Item1 == people[1].Id);

            // The first rollback undoes the reset and gives Ann back 15 of the 30. The second
            // undoes the split itself.
            table.RollbackLastSplitCommand.Execute(null);
            Assert.Equal(15m, seats[0].Sum);
            table.RollbackLastSplitCommand.Execute(null);
            Assert.Equal(0m, seats[0].Sum);
        }

        [Fact]
        public void VisibleIfNotZeroCollapsesZeroOnly()
        {
            var converter = new VisibleIfNotZeroConverter();

            // The converter gets a boxed int with no target type, parameter or culture.
            Assert.Equal(Visibility.Collapsed, converter.Convert(0, null, null, null));
            Assert.Equal(Visibility.Visible, converter.Convert(1, null, null, null));
        }
    }
}
