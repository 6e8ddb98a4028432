/*
 * Parses a string shaped like "#AARRGGBB" into an NSColor. Alpha comes first, then red, green and
 * blue, each as two hex digits scaled from 0–255 to 0–1.
 */
using System;
using System.Globalization;
using AppKit;
using MvvmCross.Platform.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    public class StringToNSColorConverter : MvxValueConverter<string, NSColor>
    {
        protected override NSColor Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The first character is skipped without being checked, and characters after the
                // ninth are ignored; a shorter string fails here.
                var alpha = int.Parse(value.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                var red = int.Parse(value.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                var green = int.Parse(value.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
                var blue = int.Parse(value.Substring(7, 2), System.Globalization.NumberStyles.HexNumber);

                // Example: "#80FF0000" gives alpha 128 / 255 ≈ 0.502, red 1.0, green 0 and blue 0.
                return NSColor.FromRgba(
                    red / (float)255.0,
                    green / (float)255.0,
                    blue / (float)255.0,
                    alpha / (float)255.0);
            }
            catch (Exception e)
            {
                // Any parse failure, including null input, is rethrown as ElravoAppException,
                // with the input in the message.
                throw new ElravoAppException(string.Format("Parse Error. This input parameter is {0}.", value ?? "null"), e);
            }
        }
    }
}
