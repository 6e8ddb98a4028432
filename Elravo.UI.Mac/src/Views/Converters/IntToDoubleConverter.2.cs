/*
 * Widens an int to a double for binding to double-typed properties, such as slider limits.
 */
using System;
using MvvmCross.Platform.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    public class IntToDoubleConverter : MvxValueConverter<int, double>
    {
        protected override double Convert(int value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (double)value;
        }
    }
}
