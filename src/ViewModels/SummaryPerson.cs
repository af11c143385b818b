/*
 * Holds one diner's amounts for the summary: the wrapped splitter row plus its sum with tips, with
 * tax only, and with both. The constructor seeds FinalSum and SumWithoutTips with the raw sum, and
 * SumWithTips stays 0 until SummaryViewModel.RebindTotals fills in all three.
 */
using CheckSplitter.Core;

namespace CheckSplitter.ViewModels
{
    public class SummaryPerson : BindableBase
    {
        private decimal sumWithTips;
        private decimal finalSum;
        private decimal sumWithoutTips;

        public SummaryPerson(CheckPersonViewModel participant)
        {
            Participant = participant;
            FinalSum = participant.Sum;
            SumWithoutTips = participant.Sum;
        }

        public CheckPersonViewModel Participant { get; private set; }

        public decimal SumWithTips
        {
            get { return sumWithTips; }
            set { SetProperty(ref sumWithTips, value, "SumWithTips"); }
        }

        public decimal FinalSum
        {
            get { return finalSum; }
            set { SetProperty(ref finalSum, value, "FinalSum");}
        }

        public decimal SumWithoutTips
        {
            get { return sumWithoutTips; }
            set { SetProperty(ref sumWithoutTips, value, "SumWithoutTips"); }
        }
    }
}
