/*
 * Drives the participant list through its commands and checks that the check table and the summary
 * follow it. Adding trims the name and seats the new participant, and a blank name adds nobody.
 * Toggling the selection unseats and then reseats a participant. Renaming goes through the custom
 * message box, and removing takes the participant off the list and the table.
 */
using System.Linq;
using CheckSplitter.ViewModels;
using Microsoft.Phone.Controls;
using Xunit;

namespace CheckSplitter.Tests
{
    public class ParticipantsTests : Phone
    {
        [Fact]
        public void AddedNameIsTrimmedSelectedSeatedAndSummedWhileBlankAddsNobody()
        {
            var model = App.ViewModel;
            var participants = model.ParticipantsListViewModel;

            participants.NewParticipantName = "  Ann  ";
            participants.AddParticipantCommand.Execute(null);
            // Only spaces, so after trimming the name is blank, and the Single below shows that
            // nothing was added.
            participants.NewParticipantName = "   ";
            participants.AddParticipantCommand.Execute(null);

            var ann = Assert.Single(participants.Participants);
            Assert.Equal("Ann", ann.Name);
            Assert.True(ann.Selected);
            Assert.Same(ann, Assert.Single(model.CheckSplitterViewModel.Persons).Participant);
            // The summary's person wraps the table's seat, hence Participant.Participant.
            Assert.Same(ann, Assert.Single(model.SummaryViewModel.Persons).Participant.Participant);
        }

        [Fact]
        public void ToggleUnseatsAndSeatsEditRenamesThroughTheDialogAndRemoveLeavesTheTable()
        {
            var model = App.ViewModel;
            var people = Add("Ann", "Bob");
            var ann = people[0];
            var bob = people[1];

            ann.ToggleParticipantSelection.Execute(null);
            Assert.False(ann.Selected);
            Assert.Equal(new[] { bob }, model.CheckSplitterViewModel.Persons.Select(p => p.Participant));
            Assert.Equal(new[] { bob }, model.SummaryViewModel.Persons.Select(p => p.Participant.Participant));
            ann.ToggleParticipantSelection.Execute(null);
            Assert.Equal(2, model.CheckSplitterViewModel.Persons.Count);

            bob.EditParticipantNameCommand.Execute(bob);
            // The edit command opens a CustomMessageBox. Answering with the left button and typed
            // text gives the participant that name.
            Answer(CustomMessageBoxResult.LeftButton, "Robert");
            Assert.Equal("Robert", bob.Name);

            bob.RemoveParticipantCommand.Execute(null);
            Assert.Equal(new[] { ann }, model.ParticipantsListViewModel.Participants);
            Assert.Equal(new[] { ann }, model.CheckSplitterViewModel.Persons.Select(p => p.Participant));
            // Only the count is checked for the summary after Bob is removed.
            Assert.Single(model.SummaryViewModel.Persons);
        }
    }
}
