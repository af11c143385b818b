using System;
using System.Globalization;
using System.Windows.Data;

namespace CheckSplitter.Core.Converters
{
    public class StringFormatConverter : IValueConverter
    {
        /// <summary>
        /// With ConverterParameter U the text is upper-cased; otherwise the parameter's
        /// '|'-separated parts fill the text's {0}, {1}, so "1.0|Initial version" fills two places.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = (string)value;
            var format = (string)parameter;
            if (format == "U")
            {
                return text.ToUpper(culture);
            }
            return string.Format(culture, text, format.Split('|'));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The binding is one-way, so ConvertBack throws.
            throw new NotSupportedException("We are not able to convert formatted text back");
        }
    }
}
