using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace CheckSplitter.Core.Converters
{
    public class VisibleIfNotZeroConverter : IValueConverter
    {
        /// <summary>
        /// Every value but zero is visible. ToInt32 rounds, so 0.4 becomes 0 and is collapsed.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = System.Convert.ToInt32(value);
            return result != 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The binding is one-way, so ConvertBack throws.
            throw new NotSupportedException("We are not able to convert from Visibility to int value");
        }
    }
}
