/*
 * Negates a bool in both directions, so a value written back from the view is negated again before
 * it reaches the view model.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    public class InvertBoolConverter : MvxValueConverter<bool, bool>
    {
        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }

        protected override bool ConvertBack(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }
    }
}
