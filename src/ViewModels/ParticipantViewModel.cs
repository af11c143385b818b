/*
 * A participant row with a bindable name and selection flag, whose commands hand work to other
 * view models. Toggling selection adds the participant to the splitter table or removes it.
 * Removal goes through the parent list's command, and name editing opens a dialog from
 * DialogProvider.
 */
namespace CheckSplitter.ViewModels {
	using System;
	using System.Windows;
	using System.Windows.Input;
	using CheckSplitter.Core;
	using CheckSplitter.Core.Services.Impl;
	using CheckSplitter.Core.Services.Interfaces;
	using Microsoft.Expression.Interactivity.Core;

	public class ParticipantViewModel : BaseViewModel<MainViewModel, ParticipantsListViewModel> {
		private readonly ICommand toggleParticipantSelection;
		private readonly ICommand removeParticipant;
		private readonly ICommand editParticipant;
		private string name;
		private bool selected;

		public ParticipantViewModel(MainViewModel root, ParticipantsListViewModel parent)
			: base(root, parent) {

			// A fresh Guid is assigned here, and the constructor that takes a Guid overwrites it
			// afterwards.
			Id = Guid.NewGuid();
			toggleParticipantSelection = new ActionCommand(ToggleSelection);
			removeParticipant = new ActionCommand(() => Parent.RemoveParticipantCommand.Execute(this));
			// The provider is read when the command runs, so assigning it after this line, or
			// replacing it later, still takes effect. The argument must be a ParticipantViewModel.
			editParticipant = new ActionCommand(arg => DialogProvider.ShowEditDialog((ParticipantViewModel)arg));
			DialogProvider = new CustomMessageBoxDialogProvider();
		}

		public ParticipantViewModel(MainViewModel root, ParticipantsListViewModel parent, Guid id)
			: this(root, parent) {
			Id = id;
		}

		public ICommand ToggleParticipantSelection {
			get {
				return toggleParticipantSelection;
			}
		}

		public ICommand RemoveParticipantCommand {
			get {
				return removeParticipant;
			}
		}

		public ICommand EditParticipantNameCommand {
			get {
				return editParticipant;
			}
		}

		public IDialogProvider DialogProvider { get; set; }

		public Guid Id { get; private set; }

		public string Name {
			get {
				return name;
			}
			set {
				SetProperty(ref name, value, "Name");
			}
		}

		public bool Selected {
			get {
				return selected;
			}
			set {
				SetProperty(ref selected, value, "Selected");
			}
		}

		private void ToggleSelection() {
			Selected = !Selected;
			if (Selected) {
				Root.CheckSplitterViewModel.AddPersonToTableCommand.Execute(this);
			}
			else {
				Root.CheckSplitterViewModel.RemovePersonFromTableCommand.Execute(this.Id);
			}
		}
	}
}
