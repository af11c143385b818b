/*
 * Contract for turning several bound source values into one target value, and splitting a target
 * value back into several source values.
 */
using System;
using System.Globalization;

namespace CheckSplitter.Core.Controls.MultiValueBinding
{
    public interface IMultiValueConverter
    {
        object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);
        object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture);
    }
}
