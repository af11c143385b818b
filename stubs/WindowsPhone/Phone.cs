// Stands in for the Windows Phone 8 SDK's Microsoft.Phone assemblies and the Windows Phone Toolkit:
// the frame and pages (showing a page raises Loaded on each element of its tree), the Pivot, the
// application bar, the application service's lifecycle events, the toolkit's message box and text box,
// and the launchers. Where the phone does real work, this does it plainly; the host's part (answer a
// dialog, tap a bar item, raise a lifecycle event) is one small member each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : ContentControl
    {
        private readonly Stack<JournalEntry> backStack = new Stack<JournalEntry>();
        private Uri currentSource;

        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed { add { } remove { } }
        public event EventHandler<OrientationChangedEventArgs> OrientationChanged { add { } remove { } }

        public PageOrientation Orientation { get; set; }

        public bool CanGoBack { get { return backStack.Count > 0; } }

        /// <summary>Creates the page whose XAML has the uri's path (its x:Class) and shows it.</summary>
        public bool Navigate(Uri source)
        {
            var assembly = Application.Current.GetType().Assembly;
            var path = source.OriginalString.TrimStart('/').Split('?')[0];
            var page = XamlLoader.Create(assembly.GetType(XamlLoader.ClassOf(assembly, path), true));
            if (Content != null)
            {
                backStack.Push(new JournalEntry { Source = currentSource, Page = Content });
            }
            Show(page, source, NavigationMode.New);
            return true;
        }

        public void GoBack()
        {
            var entry = backStack.Pop();
            Show(entry.Page, entry.Source, NavigationMode.Back);
        }

        public JournalEntry RemoveBackEntry()
        {
            return backStack.Count > 0 ? backStack.Pop() : null;
        }

        private void Show(object page, Uri source, NavigationMode mode)
        {
            Content = page;
            currentSource = source;
            var handler = Navigated;
            if (handler != null)
            {
                handler(this, new NavigationEventArgs(mode));
            }
            RaiseLoaded(page);
        }

        /// <summary>Raises Loaded on the element and on each element in its tree, as the phone does when
        /// a page enters the visual tree.</summary>
        private static void RaiseLoaded(object element)
        {
            (element as FrameworkElement)?.RaiseLoaded();
            foreach (var child in XamlLoader.Children(element).ToList())
            {
                RaiseLoaded(child);
            }
        }
    }

    public class TransitionFrame : PhoneApplicationFrame
    {
    }

    public class PhoneApplicationPage : UserControl
    {
        public Microsoft.Phone.Shell.IApplicationBar ApplicationBar { get; set; }
    }

    public class Pivot : ItemsControl
    {
        private object selectedItem;

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        /// <summary>Selecting another item raises SelectionChanged, as a flick or a tap does.</summary>
        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (value == selectedItem)
                {
                    return;
                }
                selectedItem = value;
                var handler = SelectionChanged;
                if (handler != null)
                {
                    handler(this, new SelectionChangedEventArgs());
                }
            }
        }
    }

    public class PivotItem : ContentControl
    {
    }

    public class LongListSelector : Control
    {
    }

    public class Expander : ContentControl
    {
    }

    public enum PageOrientation
    {
        PortraitUp,
        PortraitDown,
        LandscapeLeft,
        LandscapeRight
    }

    public class OrientationChangedEventArgs : EventArgs
    {
        public PageOrientation Orientation { get; private set; }
    }

    public class PhoneTextBox : TextBox
    {
    }

    public enum CustomMessageBoxResult
    {
        LeftButton,
        RightButton,
        None
    }

    public class DismissedEventArgs : EventArgs
    {
        public CustomMessageBoxResult Result { get; internal set; }
    }

    public class CustomMessageBox : ContentControl
    {
        public string Caption { get; set; }
        public string Message { get; set; }
        public object LeftButtonContent { get; set; }
        public object RightButtonContent { get; set; }

        public event EventHandler<DismissedEventArgs> Dismissed;

        /// <summary>The box that is up, waiting for the host's answer.</summary>
        public static CustomMessageBox Shown { get; private set; }

        public void Show()
        {
            Shown = this;
        }

        /// <summary>The host's part: types into the box's text box, if given, and presses a button.</summary>
        public void Answer(CustomMessageBoxResult result, string typed = null)
        {
            if (typed != null)
            {
                ((TextBox)Content).Text = typed;
            }
            Shown = null;
            var handler = Dismissed;
            if (handler != null)
            {
                handler(this, new DismissedEventArgs { Result = result });
            }
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public interface IApplicationBar
    {
        IList Buttons { get; }
        IList MenuItems { get; }
        ApplicationBarMode Mode { get; set; }
    }

    public class ApplicationBar : IApplicationBar
    {
        public IList Buttons { get; } = new List<object>();
        public IList MenuItems { get; } = new List<object>();
        public ApplicationBarMode Mode { get; set; }
    }

    public enum ApplicationBarMode
    {
        Default,
        Minimized
    }

    public class ApplicationBarMenuItem
    {
        public ApplicationBarMenuItem()
        {
            IsEnabled = true;
        }

        public ApplicationBarMenuItem(string text)
            : this()
        {
            Text = text;
        }

        public string Text { get; set; }
        public bool IsEnabled { get; set; }

        public event EventHandler Click;

        /// <summary>The host's part: a tap, which a disabled item ignores.</summary>
        public void Tap()
        {
            var handler = Click;
            if (IsEnabled && handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    public class ApplicationBarIconButton : ApplicationBarMenuItem
    {
        public ApplicationBarIconButton(Uri iconUri)
        {
            IconUri = iconUri;
        }

        public Uri IconUri { get; set; }
    }

    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
        public event EventHandler<ClosingEventArgs> Closing;

        // The host's part: the phone raises these as the app starts, leaves, comes back and closes.
        public void Raise(LaunchingEventArgs e) { Launching?.Invoke(this, e); }
        public void Raise(ActivatedEventArgs e) { Activated?.Invoke(this, e); }
        public void Raise(DeactivatedEventArgs e) { Deactivated?.Invoke(this, e); }
        public void Raise(ClosingEventArgs e) { Closing?.Invoke(this, e); }
    }
}

namespace Microsoft.Phone.Tasks
{
    /// <summary>A launcher: Show() records what the phone would open.</summary>
    public abstract class LauncherTask
    {
        public static LauncherTask Shown { get; private set; }

        public void Show()
        {
            Shown = this;
        }
    }

    public class EmailComposeTask : LauncherTask
    {
        public string To { get; set; }
        public string Subject { get; set; }
    }

    public class MarketplaceReviewTask : LauncherTask
    {
    }

    public class ShareLinkTask : LauncherTask
    {
        public string Title { get; set; }
        public Uri LinkUri { get; set; }
        public string Message { get; set; }
    }
}
