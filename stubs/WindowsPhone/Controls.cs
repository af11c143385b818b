// Stands in for Silverlight for Windows Phone 8's controls, shapes and text elements: the element types
// that the app's code and XAML name. Panels, items controls and content controls hold what the XAML
// loader puts in them; a button raises Click when the host taps it; nothing lays out or renders.
using System.Collections.Generic;
using System.Windows.Input;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class ItemsControl : Control
    {
        public List<object> Items { get; } = new List<object>();
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class RowDefinition : DependencyObject
    {
    }

    public class ColumnDefinition : DependencyObject
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
        public double FontSize { get; set; }
    }

    public class TextBox : Control
    {
        public string Text { get; set; }
        public InputScope InputScope { get; set; }
    }

    public class ScrollViewer : ContentControl
    {
    }

    public class Button : Primitives.ButtonBase
    {
    }

    public class HyperlinkButton : Primitives.ButtonBase
    {
    }

    public class CheckBox : Primitives.ToggleButton
    {
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }
}

namespace System.Windows.Controls.Primitives
{
    public class ButtonBase : ContentControl
    {
        public event RoutedEventHandler Click;

        /// <summary>The host's part: a tap on the button.</summary>
        public void Tap()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class ToggleButton : ButtonBase
    {
        protected virtual void OnToggle()
        {
        }
    }
}

namespace System.Windows.Shapes
{
    public class Rectangle : FrameworkElement
    {
    }
}

namespace System.Windows.Documents
{
    public class Run : DependencyObject
    {
    }
}
