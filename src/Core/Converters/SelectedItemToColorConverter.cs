/*
 * Maps a boolean selection flag to a colour for bindings. True gives the application's
 * PhoneAccentColor resource, and false gives transparent.
 */
namespace CheckSplitter.Core.Converters {
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Media;

    public class SelectedItemToColorConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // The value must be a boxed bool, because null or any other type throws on this cast.
            if ((bool)value) {
                return (Color)Application.Current.Resources["PhoneAccentColor"];
            }
            return Colors.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return value;
        }
    }
}
