/*
 * Shows Windows Phone CustomMessageBox dialogs for resetting, renaming a participant, and setting
 * the tip and tax percentages. Each method builds the box, attaches a Dismissed handler and then
 * calls Show, so the outcome comes back through that handler rather than as a return value. The
 * reset dialog passes the pressed button to a caller-supplied callback. The other three write
 * straight into the given view model, either by setting a property or by executing a command, and
 * leave it untouched on Cancel or blank input.
 */
using CheckSplitter.Resources;
using CheckSplitter.ViewModels;
using Microsoft.Phone.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CheckSplitter.Core.Services.Impl
{
    public class CustomMessageBoxDialogProvider : Interfaces.IDialogProvider
    {
        /// <summary>
        /// Показывает диалог сброса с двумя кнопками,
        /// нажатая кнопка передается в обработчик
        /// </summary>
        public void ShowResetDialog(Action<object, DialogProviderResult> handler)
        {
            // The left button stands for resetting everything and the right button for resetting
            // only portions; the caller tells them apart by the mapped result.
            var messageBox = new CustomMessageBox
            {
                Caption = AppResources.WhatToReset,
                Message = AppResources.ResetAllOrJustPortions,
                LeftButtonContent = AppResources.ResetEverything,
                RightButtonContent = AppResources.ResetPortions,
                VerticalAlignment = VerticalAlignment.Top
            };

            messageBox.Dismissed += (s, a) =>
            {
                var result = DialogBoxResult.None;
                // Maps the toolkit result onto DialogBoxResult; any value not listed here keeps
                // the initial None.
                switch (a.Result)
                {
                    case CustomMessageBoxResult.LeftButton:
                        result = DialogBoxResult.LeftButton;
                        break;
                    case CustomMessageBoxResult.RightButton:
                        result = DialogBoxResult.RightButton;
                        break;
                    case CustomMessageBoxResult.None:
                        result = DialogBoxResult.None;
                        break;
                }
                // The sender is forwarded unchanged along with the mapped result.
                handler(s, new DialogProviderResult(result));
            };

            messageBox.Show();
        }

        /// <summary>
        /// Показывает диалог редактирования имени участника
        /// </summary>
        public void ShowEditDialog(ParticipantViewModel editedModel)
        {
            // Prefilled with the current name so the user edits it in place; the Text input scope
            // selects the text keyboard.
            var userNameTextBox = new PhoneTextBox
            {
                Text = editedModel.Name,
                InputScope = new InputScope { Names = { new InputScopeName { NameValue = InputScopeNameValue.Text } } }
            };
            
            var messageBox = new CustomMessageBox
            {
                Caption = AppResources.EditParticipantName,
                Message = AppResources.EnterName,
                LeftButtonContent = AppResources.Save,
                RightButtonContent = AppResources.Cancel,
                VerticalAlignment = VerticalAlignment.Top,
                Content = userNameTextBox
            };

            messageBox.Dismissed += (s, a) =>
            {
                // The name changes only on Save with non-blank text, so Cancel or a cleared box
                // keeps the old name; the text is stored as typed, surrounding spaces included.
                if (a.Result == CustomMessageBoxResult.LeftButton && !string.IsNullOrWhiteSpace(userNameTextBox.Text))
                {
                    editedModel.Name = userNameTextBox.Text;
                }
            };

            messageBox.Show();
        }

        /// <summary>
        /// Показывает диалог установки процента чаевых
        /// </summary>
        public void ShowSetTipsDialog(SummaryViewModel summaryViewModel)
        {
            // The Number input scope only chooses the keyboard, so the text can still be anything
            // and is parsed when the box is dismissed.
            var tipsBox = new PhoneTextBox
            {
                InputScope = new InputScope { Names = { new InputScopeName { NameValue = InputScopeNameValue.Number } } }
            };

            var messageBox = new CustomMessageBox
            {
                Caption = AppResources.SetCustomTipValueCaption,
                Message = AppResources.SetCutomTipValueMessage,
                LeftButtonContent = AppResources.Ok,
                RightButtonContent = AppResources.Cancel,
                VerticalAlignment = VerticalAlignment.Top,
                Content = tipsBox
            };

            messageBox.Dismissed += (s, a) =>
            {
                string line = tipsBox.Text;
                if (a.Result == CustomMessageBoxResult.LeftButton && !string.IsNullOrWhiteSpace(line))
                {
                    // SafeParse turns a comma into a dot and parses with the invariant culture, so
                    // "12,5" and "12.5" both give 12.5; unparseable text gives null and nothing is
                    // executed.
                    var tips = line.SafeParse();
                    if (tips != null)
                    {
                        // Clamped to the range 0 to 300 before the command runs, e.g. 450 becomes
                        // 300 and -5 becomes 0.
                        summaryViewModel.SetTipsPercentCommand.Execute(Math.Max(0, Math.Min(tips.Value, 300)));
                    }
                }
            };
            messageBox.Show();
        }

        /// <summary>
        /// Показывает диалог установки налога
        /// </summary>
        public void ShowSetTaxDialog(SummaryViewModel summaryViewModel)
        {
            // Same flow as the tips dialog, with the same comma handling and clamp, but it feeds
            // SetTaxPercentCommand.
            var taxBox = new PhoneTextBox
            {
                InputScope = new InputScope { Names = { new InputScopeName { NameValue = InputScopeNameValue.Number } } }
            };
            var messageBox = new CustomMessageBox
            {
                Caption = AppResources.SetTaxCaption,
                Message = AppResources.SetTaxMessage,
                LeftButtonContent = AppResources.Ok,
                RightButtonContent = AppResources.Cancel,
                VerticalAlignment = VerticalAlignment.Top,
                Content = taxBox
            };

            messageBox.Dismissed += (s, a) =>
            {
                string line = taxBox.Text;
                if (a.Result == CustomMessageBoxResult.LeftButton && !string.IsNullOrWhiteSpace(line))
                {
                    var tax = line.SafeParse();
                    if (tax != null)
                    {
                        summaryViewModel.SetTaxPercentCommand.Execute(Math.Max(0, Math.Min(tax.Value, 300)));
                    }
                }
            };
            messageBox.Show();
        }
    }
}
