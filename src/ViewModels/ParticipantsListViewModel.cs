/*
 * Owns the participant list and its add and remove commands. Adding builds a participant from the
 * trimmed entered name and selects it, which puts it on the splitter table. Removing takes a
 * participant off the table by Id before dropping it from the list. The app bar holds one enabled
 * button that navigates to the persons help page.
 */
namespace CheckSplitter.ViewModels {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Windows.Input;
	using CheckSplitter.Core;
	using CheckSplitter.Resources;
	using Microsoft.Expression.Interactivity.Core;

	public class ParticipantsListViewModel : BaseViewModel<MainViewModel, MainViewModel> {
		private ObservableCollection<ParticipantViewModel> participants;
		private readonly ICommand addParticipant;
		private readonly ICommand removeParticipant;
		private string newParticipantName;

		public ParticipantsListViewModel(MainViewModel root)
			: base(root, root) {
			addParticipant = new DelegateCommand(AddParticipant);
			removeParticipant = new DelegateCommand(RemoveParticipant);
			Participants = new ObservableCollection<ParticipantViewModel>();
			CollapseApplicatoinBar = true;
			ApplicationBar = new List<IAppBarCommandItem> {
				new AppBarCommandItem {
					Command = new ActionCommand(() => NavigationService.Navigate(new Uri("/Pages/HelpPages/PersonsHelpPage.xaml", UriKind.Relative))),
					Text = AppResources.HelpAppBarButton,
					IconUri = new Uri("/Assets/AppBar/questionmark.png", UriKind.Relative),
					IsEnabled = true
				}
			};
		}

		public ICommand AddParticipantCommand {
			get {
				return addParticipant;
			}
		}

		public ICommand RemoveParticipantCommand {
			get {
				return removeParticipant;
			}
		}

		public ObservableCollection<ParticipantViewModel> Participants {
			get {
				return participants;
			}
			set {
				SetProperty(ref participants, value, "Participants");
			}
		}

		public string NewParticipantName {
			get {
				return newParticipantName;
			}
			set {
				SetProperty(ref newParticipantName, value, "NewParticipantName");
			}
		}

		private void AddParticipant(object sender) {
			// Null, empty or whitespace-only names are ignored, and the entry text is left as it
			// is. For example, "  Ann " becomes a participant named "Ann".
			if (!String.IsNullOrWhiteSpace(NewParticipantName)) {
				var participant = new ParticipantViewModel(Root, this) {
					Name = NewParticipantName.Trim()
				};
				Participants.Add(participant);
				// A new participant starts unselected, so one toggle selects it and adds it to the
				// table. The entry is then cleared for the next name.
				participant.ToggleParticipantSelection.Execute(null);
				NewParticipantName = String.Empty;
			}
		}

		private void RemoveParticipant(object participant) {
			var target = participant as ParticipantViewModel;
			// Anything other than a ParticipantViewModel, including null, is ignored.
			if (target == null) {
				return;
			}

			Root.CheckSplitterViewModel.RemovePersonFromTableCommand.Execute(target.Id);
			Participants.Remove(target);
		}
	}
}
