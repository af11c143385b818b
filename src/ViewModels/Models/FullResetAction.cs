/*
 * An undoable reset of every person in the splitter. Apply records each person's Guid, selection
 * and sum, then clears selection, portions and sum. RoolBack writes the recorded sums back,
 * matching persons by Guid.
 */
namespace CheckSplitter.ViewModels.Models {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using CheckSplitter.Core;

	public class FullResetAction : IUserAction {
		public readonly List<Tuple<Guid, bool, decimal>> RemovedItems = new List<Tuple<Guid, bool, decimal>>();

		public void Apply(MainViewModel model) {
			foreach (var person in model.CheckSplitterViewModel.Persons) {
				RemovedItems.Add(new Tuple<Guid, bool, decimal>(person.Participant.Id, person.Selected, person.Sum));
				person.Selected = false;
				person.Portions = 0;
				person.Sum = 0;
			}
		}

		public void RoolBack(MainViewModel model) {
			foreach (var removedItem in RemovedItems) {
				var person = model.CheckSplitterViewModel.Persons.FirstOrDefault(x => x.Participant.Id == removedItem.Item1);
				// Persons who are no longer present are skipped.
				if (person != null) {
					person.Sum = removedItem.Item3;
				}
			}
		}

		public void CleanParticipantHistory(Guid id) {
			// Matches are copied to a list first, because removing from the list while enumerating
			// a query over it would throw.
			var itemsCopy = RemovedItems.Where(x => x.Item1 == id).ToList();
			foreach (var target in itemsCopy) {
				RemovedItems.Remove(target);
			}
		}
	}
}
