/*
 * Holds two settable decimal percentages, one for tips and one for tax.
 */
using System;

namespace CheckSplitter.Core.Services.Interfaces
{
    public interface ISettings
    {
        Decimal TipsPercentValue { get; set; }
        Decimal TaxPercentValue { get; set; }
    }
}
