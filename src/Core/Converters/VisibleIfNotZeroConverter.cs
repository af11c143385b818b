using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace CheckSplitter.Core.Converters
{
    public class VisibleIfNotZeroConverter : IValueConverter
    {
        /// <summary>
        /// Only values of 2 or more are visible; 0 and 1 collapse. ToInt32 rounds, so 1.4 becomes 1
        /// and is collapsed.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = System.Convert.ToInt32(value);
            return result > 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The binding is one-way, so ConvertBack throws.
            throw new NotSupportedException("We are not able to convert from Visibility to int value");
        }
    }
}
