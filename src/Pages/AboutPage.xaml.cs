/*
 * Shows the app version read from the manifest and handles the about page links by their tag:
 * rating the app in the store, writing a feedback email and sharing a store link. The version is
 * read once in the constructor, after InitializeComponent has created the text block it fills. The
 * feedback subject later reuses that text.
 */
using System;
using System.IO;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using CheckSplitter.Resources;

namespace CheckSplitter.Pages
{
    public partial class AboutPage : PhoneApplicationPage
    {
        public AboutPage()
        {
            InitializeComponent();

            Version();
        }

        private void HyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
            // Tags other than the three handled ones fall to the default branch and do nothing.
            string tag = ((FrameworkElement)sender).Tag as string;

            switch (tag)
            {
                case "Review":
                    {
                        var marketplaceReviewTask = new MarketplaceReviewTask();
                        marketplaceReviewTask.Show();
                    }
                    break;

                case "Feedback":
                    {
                        // The subject embeds whatever version text is shown, including "Unknown".
                        var subject = string.Format(AppResources.Feedback_Subject, _versionText.Text);

                        var task = new EmailComposeTask { To = "contact@support.example", Subject = subject };
                        task.Show();
                    }
                    break;

                case "Share":
                    {
                        var task = new ShareLinkTask()
                        {
                            Title = AppResources.ApplicationTitle,
                            LinkUri = new Uri("http://www.windowsphone.com/s?appid=YOUR_APP_ID", UriKind.Absolute),
                            Message = AppResources.About_ShareText
                        };

                        task.Show();
                    }
                    break;

                default:
                    break;
            }
        }

        private void Version()
        {
            var uri = new Uri("WMAppManifest.xml", UriKind.Relative);
            var info = Application.GetResourceStream(uri);
            if (info != null)
            {
                using (var reader = new StreamReader(info.Stream))
                {
                    bool seenPlatformVersion = false;
                    while (!reader.EndOfStream)
                    {
                        string line = reader.ReadLine();
                        if (!seenPlatformVersion)
                        {
                            // AppPlatformVersion=" also contains Version=", so the first
                            // occurrence is cut off. Its length is 20, and cutting it keeps the
                            // platform version from being read as the app version.
                            var platformVersionStart = line.IndexOf("AppPlatformVersion=\"", StringComparison.InvariantCulture);
                            if (platformVersionStart >= 0)
                            {
                                seenPlatformVersion = true;
                                line = line.Substring(platformVersionStart + 20);
                            }
                        }
                        var start = line.IndexOf("Version=\"", StringComparison.InvariantCulture);
                        if (start >= 0)
                        {
                            var end = line.IndexOf("\"", start + 9, StringComparison.InvariantCulture);
                            if (end >= 0)
                            {
                                _versionText.Text = line.Substring(start + 9, end - start - 9);
                                // Stops at the first complete value; if none is found, the text
                                // keeps its earlier content.
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                _versionText.Text = "Unknown";
            }
        }
    }
}
