/*
 * Reports whether a bound int equals the integer in the converter parameter, and converts true
 * back to that integer.
 */
using System;
using System.Globalization;
using System.Windows.Data;


namespace Elravo.UI.Wpf.Views.Converters
{

    public class IntEqualsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter is parsed from its string form, so both "3" and a boxed 3 match a
            // value of 3.
            if (value is int intValue && int.TryParse(parameter?.ToString(), out int converterParameter))
            {
                return intValue == converterParameter;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // False, a non-bool value or an unparsable parameter all give -1.
            if (value is bool boolValue && true == boolValue)
            {
                return int.TryParse(parameter?.ToString(), out int converterParameter) ? converterParameter : -1;
            }

            return -1;
        }
    }
}
