/*
 * An undoable split of the entered check line. Apply divides the amount among persons by their
 * portions and logs each person's share by Guid. RoolBack subtracts the logged shares, and
 * CleanParticipantHistory drops one participant's entries.
 */
namespace CheckSplitter.ViewModels.Models {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using CheckSplitter.Core;

	public class DomainSplitAction : IUserAction {
		public readonly List<Tuple<Guid, decimal>> SplitActions;

		public DomainSplitAction() {
			SplitActions = new List<Tuple<Guid, decimal>>();
		}

		public void CleanParticipantHistory(Guid id) {
			var splitActionsCopy = SplitActions.Where(x => x.Item1 == id).ToList();
			foreach (var target in splitActionsCopy) {
				SplitActions.Remove(target);
			}
		}

		public void Apply(MainViewModel mainModel) {
			var checkLineValue = mainModel.CheckSplitterViewModel.CheckLine.SafeParse();
			// When the line does not parse, nothing changes and nothing is logged.
			if (checkLineValue == null) {
				return;
			}

			var portions = mainModel.CheckSplitterViewModel.Persons.Sum(x => x.Portions);
			// For example, 90 over portions of 1, 2 and 0 gives 30 per portion, so the shares are
			// 30, 60 and 0. Every person, including those with zero portions, is reset and logged.
			var portionValue = checkLineValue.Value / portions;
			foreach (var person in mainModel.CheckSplitterViewModel.Persons) {
				var value = portionValue * person.Portions;
				person.AddValue(value);
				person.Portions = 0;
				person.Selected = false;
				SplitActions.Add(new Tuple<Guid, decimal>(person.Participant.Id, value));
			}
			mainModel.CheckSplitterViewModel.CheckLine = null;
		}

		public void RoolBack(MainViewModel mainModel) {
			foreach (var splittedValue in SplitActions) {
				var person = mainModel.CheckSplitterViewModel.Persons.FirstOrDefault(x => x.Participant.Id == splittedValue.Item1);
				if (person == null) {
					continue;
				}
				person.AddValue(-splittedValue.Item2);
			}
		}
	}
}
