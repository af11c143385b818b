/*
 * Holds one diner's row in the check splitter: the portions they take, whether they are selected,
 * and the money assigned to them. The row listens for the parent splitter's TotalPortions changes,
 * refreshes the parent's app bar, and re-raises the change so its own TotalPortions binding
 * updates. LeaveTable must be called when the row is dropped, to detach that listener.
 */
using System;
using System.ComponentModel;
using CheckSplitter.Core;
using CheckSplitter.ViewModels.Models;
using System.Windows.Input;

namespace CheckSplitter.ViewModels
{
    public class CheckPersonViewModel : BaseViewModel<MainViewModel, CheckSplitterViewModel>
    {
        private decimal sum;
        private bool selected;
        private int portions;
        private readonly ICommand addPortions;
        /// <summary>
        /// Kept in a field so LeaveTable can unsubscribe the same delegate instance; a fresh lambda
        /// would not match, and the parent would keep calling into the removed row.
        /// </summary>
        private readonly PropertyChangedEventHandler totalPortionsChanged;

        public CheckPersonViewModel(MainViewModel root, CheckSplitterViewModel parent, ParticipantViewModel participant)
            : base(root, parent)
        {
            // The command parameter arrives as a string such as "1" or "-1"; Int32.Parse throws on
            // null or non-numeric text.
            addPortions = new DelegateCommand(amount => AddPortions(Int32.Parse((string)amount)));
            Participant = participant;

            totalPortionsChanged = (sender, args) =>
                                          {
                                              if (args.PropertyName == "TotalPortions")
                                              {
                                                  parent.UpdateAppBarState();
                                                  OnPropertyChanged("TotalPortions");
                                              }
                                          };
            Parent.PropertyChanged += totalPortionsChanged;
        }

        /// <summary>
        /// Called when the diner is removed from the table, so the row stops following it.
        /// </summary>
        public void LeaveTable()
        {
            Parent.PropertyChanged -= totalPortionsChanged;
        }

        public ParticipantViewModel Participant { get; private set; }

        public decimal Sum
        {
            get { return sum; }
            set { SetProperty(ref sum, value, "Sum"); }
        }

        public bool Selected
        {
            get { return selected; }
            set { SetProperty(ref selected, value, "Selected"); }
        }

        public int Portions
        {
            get { return portions; }
            set { SetProperty(ref portions, value, "Portions"); }
        }

        public int TotalPortions
        {
            get { return Parent.TotalPortions; }
        }

        /// <summary>
        /// Example: Portions 1 with amount -1 gives 0 and clears Selected, while amount 2 gives 3
        /// and sets it. Each change raises Portions, which the parent uses to recompute
        /// TotalPortions.
        /// </summary>
        private void AddPortions(int amount)
        {
            Portions += amount;
            Selected = Portions > 0;
        }

        public ICommand AddPortionsCommand
        {
            get { return addPortions; }
        }

        public void AddValue(decimal value)
        {
            Sum += value;
        }
    }
}
