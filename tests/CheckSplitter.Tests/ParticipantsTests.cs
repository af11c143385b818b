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
            participants.NewParticipantName = "   ";
            participants.AddParticipantCommand.Execute(null);

            var ann = Assert.Single(participants.Participants);
            Assert.Equal("Ann", ann.Name);
            Assert.True(ann.Selected);
            Assert.Same(ann, Assert.Single(model.CheckSplitterViewModel.Persons).Participant);
            Assert.Same(ann, Assert.Single(model.SummaryViewModel.Persons).Participant.Participant);
        }
    }
}
