/*
 * Drives the check-splitting screen: a table of CheckPersonViewModel rows, a CheckLine of text,
 * and an undo stack of IUserAction objects. Splits and full resets are applied to the root view
 * model and pushed onto the stack, so rollback undoes them newest first. A portion change on any
 * row recomputes TotalPortions, which each row relays into UpdateAppBarState. This keeps Undo and
 * Reset enabled only while there is something to undo or clear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;
using CheckSplitter.Core;
using CheckSplitter.Core.Services.Impl;
using CheckSplitter.ViewModels.Models;
using Microsoft.Expression.Interactivity.Core;
using CheckSplitter.Resources;
using System.Collections.ObjectModel;
using CheckSplitter.Core.Services.Interfaces;

namespace CheckSplitter.ViewModels
{
    [DebuggerDisplay("Persons number = {Persons.Count}, Splits applied = {userActions.Count}")]
    public class CheckSplitterViewModel : BaseViewModel<MainViewModel, MainViewModel>
    {
        private string checkLine;
        private readonly ICommand resetTable;
        private readonly ICommand splitCheck;
        private readonly ICommand rollbackLastSplit;
        private readonly ICommand addPersonToTableCommand;
        private readonly ICommand removePersonFromTableCommand;
        private ObservableCollection<CheckPersonViewModel> persons = new ObservableCollection<CheckPersonViewModel>();
        private int totalPortions;
        /// <summary>
        /// Undo history: the top is the most recent split or full reset, so RollBackLastSplit
        /// undoes the latest one first.
        /// </summary>
        private readonly Stack<IUserAction> userActions;

        public CheckSplitterViewModel(MainViewModel root)
            : base(root, root)
        {
            splitCheck = new DelegateCommand(SplitCheck);
            resetTable = new DelegateCommand(ResetTable);
            rollbackLastSplit = new DelegateCommand(RollBackLastSplit);
            addPersonToTableCommand = new DelegateCommand<ParticipantViewModel>(AddPerson);
            removePersonFromTableCommand = new DelegateCommand<Guid>(RemovePerson);
            
            persons = new ObservableCollection<CheckPersonViewModel>();
            // PersonPropertyChanged receives each row's property changes; the second callback
            // takes that row's portions off TotalPortions.
            persons.OnItemPropertyChanged(PersonPropertyChanged, model => { TotalPortions -= model.Portions; });
            userActions = new Stack<IUserAction>();

            ApplicationBarManager = new ApplicationBarManager();
            // Must run after the commands are created, because the app bar items copy the
            // ResetTableCommand and RollbackLastSplitCommand values at this point and would hold
            // null otherwise.
            InitAppBarData();
        }

        /// <summary>
        /// Kept as fields so UpdateAppBarState can toggle these two buttons later; both start
        /// disabled because the history is empty and no portions are taken.
        /// </summary>
        protected IAppBarCommandItem ResetAppButton;
        protected IAppBarCommandItem RollbackAppButton;
        
        private void InitAppBarData()
        {
            ResetAppButton = new AppBarCommandItem
            {
                Command = ResetTableCommand,
                Text = AppResources.ResetButton,
                IconUri = new Uri("/Assets/AppBar/refresh.png", UriKind.Relative),
                IsEnabled = false
            };

            RollbackAppButton = new AppBarCommandItem
            {
                Command = RollbackLastSplitCommand,
                Text = AppResources.Undo,
                IconUri = new Uri("/Assets/AppBar/back.png", UriKind.Relative),
                IsEnabled = false
            };
            
            // Help stays enabled and opens the splitter help page; only the Undo and Reset items
            // change state.
            ApplicationBar = new List<IAppBarCommandItem>
            {
                RollbackAppButton,
                ResetAppButton,
                new AppBarCommandItem
                {
                    Command = new ActionCommand(() =>
                        NavigationService.Navigate(new Uri("/Pages/HelpPages/CheckSplitterHelpPage.xaml", UriKind.Relative))),
                    Text = AppResources.HelpAppBarButton,
                    IconUri = new Uri("/Assets/AppBar/questionmark.png", UriKind.Relative),
                    IsEnabled = true
                }
            };
        }

        /// <summary>
        /// Recomputes the total from every row rather than adjusting by a delta, e.g. rows with 2
        /// and 1 portions give 3. Other property changes, such as Sum or Selected, are ignored.
        /// </summary>
        private void PersonPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            CheckPersonViewModel model = sender as CheckPersonViewModel;
            if (model == null) return;
            if (e.PropertyName == "Portions")
                TotalPortions = Persons.Sum(p => p.Portions);
        }

        private void AddPerson(ParticipantViewModel person)
        {
            Persons.Add(new CheckPersonViewModel(Root, this, person));
        }

        private void RemovePerson(Guid personId)
        {
            // Expects at most one row per participant Id: SingleOrDefault throws
            // InvalidOperationException when two rows match, and an unknown Id leaves the table
            // unchanged.
            CheckPersonViewModel personToRemove = Persons.SingleOrDefault(el => el.Participant.Id == personId);
            if (personToRemove == null) return;

            // удаляем из истории все сплиты, в которых участвовал пользователь
            foreach (var userAction in UserActions)
            {
                userAction.CleanParticipantHistory(personId);
            }

            // The row is removed only after the history is cleaned, then detached from
            // TotalPortions so it no longer calls UpdateAppBarState.
            Persons.Remove(personToRemove);
            personToRemove.LeaveTable();
        }

        public ICommand AddPersonToTableCommand { get { return addPersonToTableCommand; } }

        public ICommand RemovePersonFromTableCommand { get { return removePersonFromTableCommand; } }

        public ICommand ResetTableCommand
        {
            get { return resetTable; }
        }

        public ICommand SplitCheckCommand
        {
            get { return splitCheck; }
        }

        public IApplicationBarManager ApplicationBarManager { get; set; }

        public ObservableCollection<CheckPersonViewModel> Persons
        {
            get { return persons; }
            set { SetProperty(ref persons, value, "Persons"); }
        }

        public IEnumerable<IUserAction> UserActions
        {
            get { return userActions; }
        }

        public int TotalPortions
        {
            get { return totalPortions; }
            set { SetProperty(ref totalPortions, value, "TotalPortions"); }
        }

        public string CheckLine
        {
            get { return checkLine; }
            set { SetProperty(ref checkLine, value, "CheckLine"); }
        }

        public bool RollbackButtonAvailable
        {
            get { return userActions.Count > 0; }
        }

        public ICommand RollbackLastSplitCommand
        {
            get { return rollbackLastSplit; }
        }

        /// <summary>
        /// True while there is history to undo or any row has taken a portion, so Reset is offered
        /// even before the first split.
        /// </summary>
        public bool ResetButtonAvailable
        {
            get { return userActions.Count > 0 || persons.Any(p => p.Portions > 0); }
        }

        private void ResetTable(object sender)
        {
            // The dialog answers through the HandleDialogResult callback, not through a return
            // value.
            DependencyManager.DialogProvider.ShowResetDialog(HandleDialogResult);
        }

        private void HandleDialogResult(object sender, DialogProviderResult dismissedEvent)
        {
            IUserAction action;
            // None matches neither case and changes nothing.
            switch (dismissedEvent.Result)
            {
                // Left button: a full reset is applied to the root and pushed to history, so it
                // can be undone like a split.
                case DialogBoxResult.LeftButton:
                    action = new FullResetAction();
                    action.Apply(Root);
                    userActions.Push(action);
                    UpdateAppBarState();
                    break;
                // Right button: only clears portions and selection, leaving history alone; each
                // Portions change recomputes TotalPortions, which reaches UpdateAppBarState
                // through the rows.
                case DialogBoxResult.RightButton:
                    foreach (var person in Persons)
                    {
                        person.Portions = 0;
                        person.Selected = false;
                    }
                    break;
            }
        }

        private void SplitCheck(object sender)
        {
            // Nothing is split unless at least one portion is taken and CheckLine holds non-blank
            // text; e.g. rows with 0 and 0 portions return here.
            int portions = persons.Sum(p => p.Portions);
            if (portions == 0) return;
            if (string.IsNullOrWhiteSpace(CheckLine)) return;

            IUserAction action = new DomainSplitAction();
            action.Apply(Root);
            // Pushed only after Apply returns, so an action that throws never enters the undo
            // history.
            userActions.Push(action);

            UpdateAppBarState();
        }

        private void RollBackLastSplit(object obj)
        {
            if (userActions.Count > 0)
            {
                IUserAction action = userActions.Pop();
                action.RoolBack(Root);
            }

            // Runs even when the stack was already empty, so the buttons match the current state.
            UpdateAppBarState();
        }

        /// <summary>
        /// Public because each CheckPersonViewModel calls it when TotalPortions changes; it reads
        /// both availability properties at the moment of the call.
        /// </summary>
        public void UpdateAppBarState()
        {
            RollbackAppButton.IsEnabled = RollbackButtonAvailable;
            ResetAppButton.IsEnabled = ResetButtonAvailable;
        }
    }
}
