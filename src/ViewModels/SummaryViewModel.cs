/*
 * Computes the summary screen: one SummaryPerson per diner row of the splitter, each diner's
 * amounts with tips and tax, and totals for the whole table. It mirrors additions and removals in
 * CheckSplitterViewModel.Persons, and reruns RebindTotals whenever a row's Sum or either
 * percentage changes. The totals are computed on read, so RebindTotals raises change notifications
 * to refresh their bindings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using CheckSplitter.Core;
using CheckSplitter.Core.Services.Impl;
using CheckSplitter.Core.Services.Interfaces;
using CheckSplitter.ViewModels.Models;
using CheckSplitter.Resources;
using Microsoft.Expression.Interactivity.Core;

namespace CheckSplitter.ViewModels
{
    public class SummaryViewModel : BaseViewModel<MainViewModel, MainViewModel>
    {
        private readonly ICommand inputTaxCommand;
        private readonly ICommand setTaxPercentCommand;
        private readonly ICommand setTipsPercentCommand;
        private readonly ICommand showCustomTipCommand;
        private ObservableCollection<SummaryPerson> persons;
        private decimal taxPercentValue;
        private decimal tipsPercentValue;
        private IDialogProvider customMessageBoxDialogProvider;

        public SummaryViewModel(MainViewModel root)
            : base(root, root)
        {
            Persons = new ObservableCollection<SummaryPerson>();
            CustomMessageBoxDialogProvider = new CustomMessageBoxDialogProvider();
            // Requires root.CheckSplitterViewModel to exist already; MainViewModel creates it
            // before this view model.
            root.CheckSplitterViewModel.Persons.CollectionChanged += PersonsCollectionChanged;
            Settings = new Settings();

            // Both percentage commands take a decimal, store it both locally and in Settings, then
            // recompute every diner's amounts and the totals.
            setTipsPercentCommand = new DelegateCommand<decimal>(value =>
                {
                    TipsPercentValue = value;
                    Settings.TipsPercentValue = value;
                    RebindTotals();
                });
            setTaxPercentCommand = new DelegateCommand<decimal>(value =>
            {
                TaxPercentValue = value;
                Settings.TaxPercentValue = value;
                RebindTotals();
            });
            // Both dialog commands read CustomMessageBoxDialogProvider on each click, so a
            // provider assigned later takes effect on the next click.
            showCustomTipCommand = new ActionCommand(() => CustomMessageBoxDialogProvider.ShowSetTipsDialog(this));
            inputTaxCommand = new ActionCommand(() => CustomMessageBoxDialogProvider.ShowSetTaxDialog(this));
            
            InitAppBarData();
        }

        public IDialogProvider CustomMessageBoxDialogProvider
        {
            // Falls back to a new CustomMessageBoxDialogProvider when none is set, e.g. after null
            // is assigned.
            get
            {
                if (customMessageBoxDialogProvider == null)
                {
                    customMessageBoxDialogProvider = new CustomMessageBoxDialogProvider();
                }
                return customMessageBoxDialogProvider;
            }
            set { customMessageBoxDialogProvider = value; }
        }

        public ISettings Settings { get; set; }

        public ICommand ShowCustomTipCommand
        {
            get
            {
                return showCustomTipCommand;
            }
        }

        public ICommand InputTaxCommand
        {
            get { return inputTaxCommand; }
        }

        public ICommand SetTaxPercentCommand
        {
            get { return setTaxPercentCommand; }
        }

        public decimal TipsPercentValue
        {
            get { return tipsPercentValue; }
            set { SetProperty(ref tipsPercentValue, value, "TipsPercentValue"); }
        }

        public decimal TotalSum
        {
            // Recomputed on every read from the rounded tip and tax amounts; e.g. raw 100.00 with
            // 15% tips and 10% tax gives 100 + 15.00 + 10.00 = 125.00.
            get { return TotalRawSum + TipsAmount + TaxAmount; }
        }

        public decimal TotalRawSum
        {
            // Adds up each wrapped row's current Sum; an empty table gives 0.
            get { return Persons.Sum(x => x.Participant.Sum); }
        }

        public decimal TipsAmount
        {
            // Rounded to 2 decimals with Math.Round's default to-even rule: a raw 10.50 at 5%
            // gives 0.525, which becomes 0.52.
            get { return Math.Round(TotalRawSum * TipsPercentValue / 100, 2); }
        }

        public decimal TaxPercentValue
        {
            get { return taxPercentValue; }
            set { SetProperty(ref taxPercentValue, value, "TaxPercentValue"); }
        }

        public decimal TaxAmount
        {
            get { return Math.Round(TotalRawSum * TaxPercentValue / 100, 2); }
        }

        public ICommand SetTipsPercentCommand
        {
            get { return setTipsPercentCommand; }
        }

        public ObservableCollection<SummaryPerson> Persons
        {
            get { return persons; }
            set { SetProperty(ref persons, value, "Persons"); }
        }

        private void InitAppBarData()
        {
            ApplicationBar = new List<IAppBarCommandItem>
            {
                new AppBarCommandItem
                {
                    Command = ShowCustomTipCommand, 
                    Text = AppResources.SetTipsButton, 
                    IconUri = new Uri("/Assets/AppBar/Bid.png", UriKind.Relative), 
                    IsEnabled = true
                },
                new AppBarCommandItem
                {
                    Command = InputTaxCommand,
                    Text = AppResources.SetTaxCaption,
                    IconUri = new Uri("/Assets/AppBar/Discount.png", UriKind.Relative),
                    IsEnabled = true
                },
                new AppBarCommandItem
                {
                    Command = new ActionCommand(()=> NavigationService.Navigate(new Uri("/Pages/HelpPages/Summary.xaml", UriKind.Relative))),
                    Text = AppResources.HelpAppBarButton,
                    IconUri = new Uri("/Assets/AppBar/questionmark.png", UriKind.Relative),
                    IsEnabled = true
                }
            };
        }

        private void PersonsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove are mirrored; Reset, Replace and Move leave Persons unchanged.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Each new row gets a SummaryPerson and a handler that reruns RebindTotals
                    // whenever the row's Sum changes.
                    foreach (var newItem in e.NewItems)
                    {
                        var checkSplitterPerson = newItem as CheckPersonViewModel;
                        if (checkSplitterPerson == null) return;
                        var newSummaryPerson = new SummaryPerson(checkSplitterPerson);
                        Persons.Add(newSummaryPerson);
                        checkSplitterPerson.PropertyChanged += (o, args) =>
                        {
                            if (args.PropertyName == "Sum")
                                RebindTotals();
                        };
                        // Recalculated for each added row, so the new diner's SumWithTips is
                        // filled at once instead of staying 0.
                        RebindTotals();
                    }
                    break;
                // Matches by participant Id; if no SummaryPerson matches, SingleOrDefault yields
                // null and Remove leaves the collection unchanged.
                case NotifyCollectionChangedAction.Remove:
                    foreach (var obj in e.OldItems)
                    {
                        var checkSplitterPerson = obj as CheckPersonViewModel;
                        if (checkSplitterPerson == null) return;
                        Persons.Remove(Persons.SingleOrDefault(p => p.Participant.Participant.Id == checkSplitterPerson.Participant.Id));
                    }

                    RebindTotals();
                    break;
            }
        }

        /// <summary>
        /// Worked example for one diner with Sum 100, tax 10% and tips 15%: tips 15, tax 10,
        /// SumWithTips 115, FinalSum 125, SumWithoutTips 110. Per-diner values keep full decimal
        /// precision.
        /// </summary>
        public void RebindTotals()
        {
            if (Persons.Count > 0)
            {
                decimal tax, tips;
                foreach (var person in Persons)
                {
                    tax = person.Participant.Sum * TaxPercentValue / 100;
                    tips = person.Participant.Sum * TipsPercentValue / 100;
                    person.SumWithTips = person.Participant.Sum + tips;
                    person.FinalSum = person.SumWithTips + tax;
                    person.SumWithoutTips = person.Participant.Sum + tax;
                }
            }

            // Raised even when Persons is empty, so the bound totals drop back to zero after the
            // last diner leaves.
            OnPropertyChanged("TipsAmount");
            OnPropertyChanged("TaxAmount");
            OnPropertyChanged("TotalSum");
            OnPropertyChanged("TotalRawSum");
            OnPropertyChanged("TotalSumWithoutTips");
        }
    }
}
