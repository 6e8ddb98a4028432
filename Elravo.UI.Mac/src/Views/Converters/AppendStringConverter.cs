/*
 * Value converter that appends a suffix, fixed when the converter is constructed, to a bound
 * string: with suffix "%", "50" becomes "50%".
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    public class AppendStringConverter : MvxValueConverter<string, string>
    {
        string appendString;
        public AppendStringConverter(string s )
        {
            appendString = s;
        }
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // C# string concatenation treats null as empty, so a null value yields just the
            // suffix.
            return value + appendString;
        }

        protected override string ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
