/*
 * Opens the app's dialogs: a reset prompt that reports its outcome to a callback, a participant
 * editor, and tip and tax percentage prompts tied to a summary view model.
 */
using System;
using CheckSplitter.Core.Services.Impl;
using CheckSplitter.ViewModels;

namespace CheckSplitter.Core.Services.Interfaces
{
    public interface IDialogProvider
    {
        void ShowResetDialog(Action<object, DialogProviderResult> handler);
        void ShowEditDialog(ParticipantViewModel editedEntity);
        void ShowSetTipsDialog(SummaryViewModel summaryViewModel);
        void ShowSetTaxDialog(SummaryViewModel summaryViewModel);
    }
}
