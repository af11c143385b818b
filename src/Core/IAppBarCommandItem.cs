/*
 * Describes one application bar button: its caption, icon, enabled state and the command it runs.
 */
using System;
using System.Windows.Input;

namespace CheckSplitter.Core
{
    public interface IAppBarCommandItem
    {
        bool IsEnabled { get; set; }
        string Text { get; set; }
        Uri IconUri { get; set; }
        ICommand Command { get; set; }
    }
}
