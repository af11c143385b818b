/*
 * Checks that participants persist through ParticipantsStorage. Adding a participant writes at
 * once, and an edit followed by deactivation or closing is saved. A fresh MainViewModel then loads
 * the last name with the same Id. A second test writes a truncated People.xml and expects loading
 * to yield an empty list rather than throw.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Threading;
using CheckSplitter.Core.Services.Impl;
using CheckSplitter.ViewModels;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Xunit;

namespace CheckSplitter.Tests
{
    public class StorageTests : Phone
    {
        /// <summary>
        /// Reads the stored names straight from a new ParticipantsStorage instance, not from the
        /// running view models.
        /// </summary>
        private static string[] Saved()
        {
            return new ParticipantsStorage().Load().Select(p => p.Name).ToArray();
        }

        [Fact]
        public void ParticipantsAreSavedOnChangeDeactivationAndClosingAndLoadedAtTheNextStart()
        {
            var ann = Add("Ann")[0];
            Assert.Equal(new[] { "Ann" }, Saved());

            ann.EditParticipantNameCommand.Execute(ann);
            Answer(CustomMessageBoxResult.LeftButton, "Anna");
            PhoneApplicationService.Current.Raise(new DeactivatedEventArgs());
            Assert.Equal(new[] { "Anna" }, Saved());

            ann.EditParticipantNameCommand.Execute(ann);
            Answer(CustomMessageBoxResult.LeftButton, "Annie");
            PhoneApplicationService.Current.Raise(new ClosingEventArgs());

            var next = new MainViewModel();
            next.LoadData();
            // Loading may finish after LoadData returns, so the test polls IsDataLoaded for up to
            // five seconds.
            Assert.True(SpinWait.SpinUntil(() => next.IsDataLoaded, 5000));
            var loaded = Assert.Single(next.ParticipantsListViewModel.Participants);
            Assert.Equal("Annie", loaded.Name);
            Assert.Equal(ann.Id, loaded.Id);
        }

        [Fact]
        public void AnUnreadablePeopleXmlLoadsAsAnEmptyList()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var writer = new StreamWriter(store.OpenFile("People.xml", FileMode.Create)))
            {
                // Truncated XML whose Id is not a GUID, so the file cannot be deserialized.
                writer.Write("<ArrayOfPersonStoreModel><PersonStoreModel><Id>not a guid");
            }

            Assert.Empty(new ParticipantsStorage().Load());
        }
    }
}
