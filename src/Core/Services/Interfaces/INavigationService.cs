/*
 * Navigates to a page URI or back to the previous page.
 */
using System;

namespace CheckSplitter.Core.Services.Interfaces
{
    public interface INavigationService
    {
        void Navigate(Uri uri);
        void Back();
    }
}
