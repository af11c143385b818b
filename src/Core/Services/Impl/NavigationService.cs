/*
 * Navigates the root phone frame to a page URI or back one page, casting the application's root
 * visual to PhoneApplicationFrame on every call.
 */
using Microsoft.Phone.Controls;
using System;
using System.Windows;
using System.Windows.Controls;

namespace CheckSplitter.Core.Services.Impl
{
    public class NavigationService : Interfaces.INavigationService
    {
        public void Navigate(Uri uri)
        {
            var frame = (PhoneApplicationFrame)Application.Current.RootVisual;
            frame.Navigate(uri);
        }

        public void Back()
        {
            var frame = (PhoneApplicationFrame)Application.Current.RootVisual;
            // With no back history the call does nothing.
            if (frame.CanGoBack)
            {
                frame.GoBack();
            }
        }
    }
}
