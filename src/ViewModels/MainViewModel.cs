/*
 * Root view model: it builds the splitter, participant list and summary view models, loads saved
 * participants off the calling thread, and writes the participant list to storage when it changes.
 * The children are created in a fixed order because SummaryViewModel's constructor subscribes to
 * CheckSplitterViewModel.Persons. IsDataLoading keeps loaded participants from being saved
 * straight back, and makes a second LoadData call return while one is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CheckSplitter.Core;
using CheckSplitter.Core.Services.Impl;
using CheckSplitter.Core.Services.Interfaces;
using System.Threading.Tasks;
using CheckSplitter.Core.Model;

namespace CheckSplitter.ViewModels
{
    public class MainViewModel : BaseViewModel
    {
        private CheckSplitterViewModel checkSplitterViewModel;
        private SummaryViewModel summaryViewModel;
        private ParticipantsListViewModel participantsListViewModel;
        private bool IsDataLoading;
        private IParticipantsStorage participantsStorage;

        public MainViewModel()
            : base(null, null)
        {
            CheckSplitterViewModel = new CheckSplitterViewModel(this);
            ParticipantsListViewModel = new ParticipantsListViewModel(this);
            SummaryViewModel = new SummaryViewModel(this);

            // Each add or remove rewrites the whole stored list; during LoadData this is
            // suppressed, so N loaded participants don't trigger N saves.
            ParticipantsListViewModel.Participants.CollectionChanged += (sender, args) => { if (!IsDataLoading) PersistParticipants(); };
        }

        public bool IsDataLoaded { get; private set; }

        public CheckSplitterViewModel CheckSplitterViewModel
        {
            get { return checkSplitterViewModel; }
            set { SetProperty(ref checkSplitterViewModel, value, "CheckSplitterViewModel"); }
        }

        public ParticipantsListViewModel ParticipantsListViewModel
        {
            get { return participantsListViewModel; }
            set { SetProperty(ref participantsListViewModel, value, "ParticipantsListViewModel"); }
        }

        public SummaryViewModel SummaryViewModel
        {
            get { return summaryViewModel; }
            set { SetProperty(ref summaryViewModel, value, "SummaryViewModel"); }
        }

        public async void LoadData()
        {

            if (IsDataLoading) return;
            IsDataLoading = true;

            // Load runs on a worker thread; after the await, the rest of the method resumes on the
            // captured synchronization context, so adding to the bound collection happens there.
            var participants = await Task.Factory.StartNew(Load);
            foreach (var participant in participants)
            {
                ParticipantsListViewModel.Participants.Add(new ParticipantViewModel(this, ParticipantsListViewModel, participant.Id) { Name = participant.Name });
            }

            // trigger setTax/tips commands
            SummaryViewModel.SetTaxPercentCommand.Execute(SummaryViewModel.Settings.TaxPercentValue);
            SummaryViewModel.SetTipsPercentCommand.Execute(SummaryViewModel.Settings.TipsPercentValue);

            // Clearing IsDataLoading only after the percentages are reapplied re-enables saving
            // for later participant changes.
            IsDataLoading = false;
            IsDataLoaded = true;
        }

        public IParticipantsStorage ParticipantsStorage
        {
            // Created on first use unless another storage was assigned earlier.
            get { return participantsStorage ?? (participantsStorage = new ParticipantsStorage()); }
            set { participantsStorage = value; }
        }

        public void PersistParticipants()
        {
            // Snapshots only the Id and Name of each participant.
            var inputList = ParticipantsListViewModel.Participants.Select(p => new PersonStoreModel(p.Id, p.Name)).ToList();
            ParticipantsStorage.Save(inputList);
        }

        public override void Init()
        {
        }

        private List<PersonStoreModel> Load()
        {
            return ParticipantsStorage.Load();
        }
    }
}
