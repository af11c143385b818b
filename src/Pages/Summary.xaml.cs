/*
 * Summary user control that adds one ad control to its footer once it is loaded.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using CheckSplitter.ViewModels;

namespace CheckSplitter.Pages
{
    public partial class Summary : UserControl
    {
        static bool addAdded;

        public Summary()
        {
            InitializeComponent();
            Loaded += (sender, args) => InitAd();
        }

        private void InitAd()
        {
            // Runs on a later dispatcher pass. Loaded can fire again when the control re-enters
            // the visual tree, and the existing-ad check keeps those repeats from adding a second
            // ad to the footer.
            Dispatcher.BeginInvoke(() =>
            {
                var areAdsPresent = Footer.Children.Any(e => e is AdDuplex.AdControl);
                if (areAdsPresent)
                {
                    return;
                }

                var ad = new AdDuplex.AdControl
                {
                    MaxWidth = 456,
                    AppId = "YOUR_ADDUPLEX_APP_ID"
                };

                Footer.Children.Add(ad);
            });
        }
    }
}
