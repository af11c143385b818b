// Stands in for Silverlight for Windows Phone 8's media and animation types. Nothing is drawn or
// animated: storyboards, CompositionTarget, TextOptions and VisualTreeHelper exist for the build and
// do nothing.
using System.Collections.Generic;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }

    public static class Colors
    {
        public static Color Transparent { get { return Color.FromArgb(0, 255, 255, 255); } }
    }

    public class SolidColorBrush : DependencyObject
    {
    }

    public static class CompositionTarget
    {
        public static event EventHandler Rendering { add { } remove { } }
    }

    public static class VisualTreeHelper
    {
        public static int GetChildrenCount(DependencyObject reference)
        {
            // Every element reports no children and no parent here, whereas Silverlight walks the
            // rendered visual tree.
            return 0;
        }

        public static DependencyObject GetChild(DependencyObject reference, int childIndex)
        {
            return null;
        }

        public static DependencyObject GetParent(DependencyObject reference)
        {
            return null;
        }
    }

    public enum TextHintingMode
    {
        Fixed,
        Animated
    }

    public static class TextOptions
    {
        public static void SetTextHintingMode(DependencyObject element, TextHintingMode value)
        {
        }
    }
}

namespace System.Windows.Media.Animation
{
    public class Timeline : DependencyObject
    {
        public Duration Duration { get; set; }
    }

    public class Storyboard : Timeline
    {
        public List<Timeline> Children { get; } = new List<Timeline>();

        /// <summary>
        /// Completed handlers are dropped and Begin does nothing, so no handler ever runs here;
        /// Silverlight raises Completed when the animation ends.
        /// </summary>
        public event EventHandler Completed { add { } remove { } }

        public void Begin()
        {
        }

        public void Stop()
        {
        }

        public static void SetTarget(Timeline timeline, DependencyObject target)
        {
        }

        public static void SetTargetProperty(Timeline element, PropertyPath path)
        {
        }
    }

    public class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }
        public ExponentialEase EasingFunction { get; set; }
    }

    public enum EasingMode
    {
        EaseOut
    }

    public class ExponentialEase
    {
        public EasingMode EasingMode { get; set; }
        public double Exponent { get; set; }
    }
}
