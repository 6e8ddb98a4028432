/*
 * Passes an int through as the native-sized nint that AppKit properties use, relying on the
 * implicit widening conversion.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    public class IntToNintConverter : MvxValueConverter<int, nint>
    {
        protected override nint Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
