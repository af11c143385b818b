// Stands in for the phone starting the app: it creates App, raises Launching, navigates to
// WMAppManifest.xml's NavigationPage, selects the Pivot's items in turn as a user flicking through
// them would, prints the page, each item's application bar and the participants loaded, then raises
// Closing.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Controls;
using System.Xml.Linq;
using CheckSplitter;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace PhoneHost
{
    public static class Program
    {
        /// <summary>Starts the app and returns the first page it shows.</summary>
        public static PhoneApplicationPage Start()
        {
            new App();
            PhoneApplicationService.Current.Raise(new LaunchingEventArgs());
            var manifest = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "WMAppManifest.xml"));
            var page = (string)manifest.Descendants("DefaultTask").First().Attribute("NavigationPage");
            App.RootFrame.Navigate(new Uri("/" + page, UriKind.Relative));
            return (PhoneApplicationPage)App.RootFrame.Content;
        }

        /// <summary>The first Pivot in the element's content.</summary>
        public static Pivot FindPivot(object element)
        {
            if (element is Pivot)
            {
                return (Pivot)element;
            }
            if (element is UserControl)
            {
                return FindPivot(((UserControl)element).Content);
            }
            var panel = element as Panel;
            return panel == null ? null : panel.Children.Select(FindPivot).FirstOrDefault(p => p != null);
        }

        /// <summary>Selects each pivot item in turn, then waits for the data that the first selection loads.</summary>
        public static void FlickThrough(Pivot pivot, Action<PivotItem> shown)
        {
            foreach (PivotItem item in pivot.Items)
            {
                pivot.SelectedItem = item;
                shown(item);
            }
            SpinWait.SpinUntil(() => App.ViewModel.IsDataLoaded, TimeSpan.FromSeconds(10));
        }

        public static void Main()
        {
            var page = Start();
            Console.WriteLine("Page: " + page.GetType().FullName);
            FlickThrough(FindPivot(page), item =>
            {
                Console.WriteLine("Item: " + item.Name);
                foreach (ApplicationBarMenuItem button in page.ApplicationBar.Buttons)
                {
                    Console.WriteLine("  button: " + button.Text + (button.IsEnabled ? "" : " (disabled)"));
                }
                foreach (ApplicationBarMenuItem menuItem in page.ApplicationBar.MenuItems)
                {
                    Console.WriteLine("  menu item: " + menuItem.Text);
                }
            });
            var participants = App.ViewModel.ParticipantsListViewModel.Participants;
            Console.WriteLine("Participants loaded: " + participants.Count);
            foreach (var participant in participants)
            {
                Console.WriteLine("  " + participant.Name);
            }
            PhoneApplicationService.Current.Raise(new ClosingEventArgs());
        }
    }
}
