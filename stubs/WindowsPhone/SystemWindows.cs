// Stands in for Silverlight for Windows Phone 8's System.Windows core: the application object, the
// dependency property system (a plain value store) and the element base classes. Nothing renders.
using System.Collections.Generic;
using System.IO;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Resources;
using System.Windows.Threading;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            // The Resources below hold fixed theme values; their brushes and styles are empty
            // objects, with none of the colours or setters that the phone's theme gives.
            Current = this;
            // The phone theme's keys that the XAML names.
            Resources = new ResourceDictionary
            {
                { "PhoneAccentColor", Color.FromArgb(255, 27, 161, 226) },
                { "PhoneAccentBrush", new SolidColorBrush() },
                { "PhoneForegroundBrush", new SolidColorBrush() },
                { "PhoneSubtleBrush", new SolidColorBrush() },
                { "PhoneFontFamilyNormal", "Segoe WP" },
                { "PhoneFontFamilyLight", "Segoe WP Light" },
                { "PhoneFontSizeSmall", 18.667 },
                { "PhoneFontSizeNormal", 20.0 },
                { "PhoneFontSizeLarge", 32.0 },
                { "PhoneMargin", new Thickness(12) },
                { "PhoneHorizontalMargin", new Thickness(12, 0, 12, 0) },
                { "PhoneTextLargeStyle", new Style() },
                { "PhoneTextExtraLargeStyle", new Style() },
                { "PhoneTextTitle2Style", new Style() },
                { "PhoneTextTitle3Style", new Style() },
                { "PhoneTextAccentStyle", new Style() },
            };
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public ResourceDictionary Resources { get; private set; }

        public List<object> ApplicationLifetimeObjects { get; } = new List<object>();

        /// <summary>
        /// Handlers added here are dropped and never run, whereas Silverlight raises this event for
        /// an exception nothing else caught.
        /// </summary>
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException { add { } remove { } }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }

        /// <summary>A file beside the app; null when there is none.</summary>
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            var path = Path.Combine(AppContext.BaseDirectory, uriResource.OriginalString.TrimStart('/'));
            return File.Exists(path) ? new StreamResourceInfo(File.OpenRead(path), null) : null;
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
    }

    public class Style
    {
    }

    public class Setter
    {
    }

    public class DataTemplate
    {
        /// <summary>Creates a new instance of the template's content; the XAML loader sets it.</summary>
        internal Func<object> NewContent { get; set; }
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public Dispatcher Dispatcher { get; } = new Dispatcher();

        public object GetValue(DependencyProperty dp)
        {
            return values.TryGetValue(dp, out var value) ? value : dp.Metadata.DefaultValue;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            values[dp] = value;
        }
    }

    public class DependencyProperty
    {
        internal PropertyMetadata Metadata { get; private set; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            // The name, type and owner are ignored; only the metadata is kept, for GetValue's
            // default.
            return new DependencyProperty { Metadata = typeMetadata };
        }

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return Register(name, propertyType, ownerType, defaultMetadata);
        }
    }

    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

    public class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue)
        {
            DefaultValue = defaultValue;
        }

        /// <summary>
        /// The callback is dropped, so no change made through SetValue reaches it, unlike
        /// Silverlight, which calls it whenever the value changes.
        /// </summary>
        public PropertyMetadata(PropertyChangedCallback propertyChangedCallback)
        {
        }

        public object DefaultValue { get; private set; }
    }

    public class DependencyPropertyChangedEventArgs : EventArgs
    {
        public object NewValue { get; private set; }
        public object OldValue { get; private set; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }
        public Size DesiredSize { get; private set; }

        /// <summary>
        /// Nothing is measured: DesiredSize and ActualWidth stay zero here, where Silverlight
        /// computes them from the layout.
        /// </summary>
        public void Measure(Size availableSize)
        {
        }
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> Names { get; set; }

        public string Name { get; set; }
        public object Tag { get; set; }
        public object DataContext { get; set; }
        public Style Style { get; set; }
        public Thickness Margin { get; set; }
        public double MaxWidth { get; set; }
        public double ActualWidth { get; private set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public FlowDirection FlowDirection { get; set; }
        public XmlLanguage Language { get; set; }
        public ResourceDictionary Resources { get; } = new ResourceDictionary();

        public event RoutedEventHandler Loaded;

        /// <summary>An element named in this component's XAML, or null.</summary>
        public object FindName(string name)
        {
            return Names != null && Names.TryGetValue(name, out var element) ? element : null;
        }

        /// <summary>
        /// The binding is dropped, so the property never takes or follows the source's value as it
        /// would in Silverlight.
        /// </summary>
        public void SetBinding(DependencyProperty dp, Data.Binding binding)
        {
        }

        internal void RaiseLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
        }
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public enum VerticalAlignment
    {
        Top
    }

    public enum FlowDirection
    {
        LeftToRight,
        RightToLeft
    }

    public struct Duration
    {
        public Duration(TimeSpan timeSpan)
            : this()
        {
            TimeSpan = timeSpan;
            HasTimeSpan = true;
        }

        public static Duration Forever { get { return new Duration(); } }
        public TimeSpan TimeSpan { get; private set; }
        private bool HasTimeSpan { get; set; }

        public static bool operator ==(Duration a, Duration b) { return a.Equals(b); }
        public static bool operator !=(Duration a, Duration b) { return !a.Equals(b); }
        public override bool Equals(object obj) { return obj is Duration d && d.HasTimeSpan == HasTimeSpan && d.TimeSpan == TimeSpan; }
        public override int GetHashCode() { return TimeSpan.GetHashCode(); }
    }

    public struct Size
    {
        /// <summary>
        /// The height is ignored and no Height property exists, unlike Silverlight's Size, which
        /// keeps both.
        /// </summary>
        public Size(double width, double height)
        {
            Width = width;
        }

        public double Width { get; set; }
    }

    public struct Thickness
    {
        public Thickness(double uniformLength)
            : this(uniformLength, uniformLength, uniformLength, uniformLength)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public class PropertyPath
    {
        public PropertyPath(string path)
        {
        }
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public StreamResourceInfo(IO.Stream stream, string contentType)
        {
            // The content type is ignored; Silverlight's StreamResourceInfo keeps it in
            // ContentType.
            Stream = stream;
        }

        public IO.Stream Stream { get; private set; }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>Runs the action at once: the stand-in has one thread and no message loop.</summary>
        public void BeginInvoke(Action a)
        {
            a();
        }
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, Globalization.CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, Globalization.CultureInfo culture);
    }

    public class Binding
    {
        public Binding(string path)
        {
        }

        public object Source { get; set; }
    }
}

namespace System.Windows.Markup
{
    public sealed class XmlLanguage
    {
        public string IetfLanguageTag { get; private set; }

        public static XmlLanguage GetLanguage(string ietfLanguageTag)
        {
            return new XmlLanguage { IetfLanguageTag = ietfLanguageTag };
        }
    }

    public class XamlParseException : Exception
    {
        public XamlParseException(string message)
            : base(message)
        {
        }
    }
}

namespace System.Windows.Navigation
{
    public enum NavigationMode
    {
        New,
        Back,
        Refresh,
        Reset
    }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(NavigationMode navigationMode)
        {
            NavigationMode = navigationMode;
        }

        public NavigationMode NavigationMode { get; private set; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
    }

    public class JournalEntry
    {
        internal object Page { get; set; }
        internal Uri Source { get; set; }
    }
}

namespace System.Windows.Input
{
    public class InputScope
    {
        public List<InputScopeName> Names { get; } = new List<InputScopeName>();
    }

    public class InputScopeName
    {
        public InputScopeNameValue NameValue { get; set; }
    }

    public enum InputScopeNameValue
    {
        Text,
        Number
    }
}

namespace System.Windows.Ink
{
    /// <summary>Four files open this namespace and use nothing from it.</summary>
    public class Stroke
    {
    }
}
