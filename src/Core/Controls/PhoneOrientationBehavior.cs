/*
 * Base behaviour that tells a derived class whether the page is portrait or landscape: it listens
 * to the root PhoneApplicationFrame's OrientationChanged event, reduces each page orientation to a
 * bool and calls the abstract ApplyOrientation. It also applies the frame's current orientation
 * once, when the associated element first loads.
 */
using System.Windows;
using Microsoft.Phone.Controls;
using System.Windows.Interactivity;

namespace CheckSplitter.Core.Controls
{
    public abstract class PhoneOrientationBehavior<T> : Behavior<T>
        where T : FrameworkElement
    {
        /// <summary>
        /// Records whether the frame existed at attach time, so ElementLoaded subscribes only when
        /// OnAttached could not, avoiding a double subscription.
        /// </summary>
        private bool isSubscribedWhenAttached;

        protected abstract void ApplyOrientation(bool isPortrait);
        
        protected override void OnAttached()
        {
            base.OnAttached();
            var frame = Application.Current.RootVisual as PhoneApplicationFrame;
            if (frame!=null)
            {
                frame.OrientationChanged += OrientationChanged;
                isSubscribedWhenAttached = true;
            }

            AssociatedObject.Loaded += ElementLoaded;
        }

        private void ElementLoaded(object sender, RoutedEventArgs e)
        {
            var frame = Application.Current.RootVisual as PhoneApplicationFrame;
            if (frame != null)
            {
                if (!isSubscribedWhenAttached)
                    frame.OrientationChanged += OrientationChanged;
                ApplyOrientation(frame.Orientation);
            }

            // Runs once: the handler removes itself after the first load.
            AssociatedObject.Loaded -= ElementLoaded;
        }

        private void OrientationChanged(object sender, OrientationChangedEventArgs e)
        {
            ApplyOrientation(e.Orientation);
        }

        private void ApplyOrientation(PageOrientation orientation)
        {
            // Orientations outside these four cases lead to no call.
            switch (orientation)
            {
                case PageOrientation.LandscapeLeft:
                case PageOrientation.LandscapeRight:
                    ApplyOrientation(false);
                    break;

                case PageOrientation.PortraitUp:
                case PageOrientation.PortraitDown:
                    ApplyOrientation(true);
                    break;
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            var frame = Application.Current.RootVisual as PhoneApplicationFrame;
            if (frame != null)
            {
                frame.OrientationChanged -= OrientationChanged;
            }

            // Also removes the Loaded handler in case the element never loaded while attached.
            AssociatedObject.Loaded -= ElementLoaded;
        }
    }
}
