/*
 * Converts a bound value to Visible when it reads as true and Collapsed otherwise, and converts a
 * Visibility back to a boolean.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace CheckSplitter.Core.Converters
{
    public class BoolToVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value converts to false here, so it collapses.
            var result = System.Convert.ToBoolean(value);
            return result ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = (Visibility)value;
            return result == Visibility.Visible;
        }
    }
}
