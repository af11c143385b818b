/*
 * Event arguments carrying the mapped button a dialog was dismissed with, set once at
 * construction.
 */
using System;

namespace CheckSplitter.Core.Services.Impl
{
    public class DialogProviderResult : EventArgs
    {
        public DialogProviderResult(DialogBoxResult result)
        {
            Result = result;
        }

        public DialogBoxResult Result { get; private set; }
    }
}
