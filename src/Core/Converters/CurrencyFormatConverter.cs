using System;
using System.Globalization;
using System.Windows.Data;

namespace CheckSplitter.Core.Converters
{
    public class CurrencyFormatConverter : IValueConverter
    {
        /// <summary>
        /// Shows a decimal as money in the binding's culture, so 12.5 is "$12.50" in en-US.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ToDecimal(value).ToString("C", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The binding is one-way, so ConvertBack throws.
            throw new NotSupportedException("We are not able to convert from currency text to decimal value");
        }
    }
}
