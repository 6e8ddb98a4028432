/*
 * Estimates the width a title needs by measuring its text in the application's default font at
 * size 10, using the DPI of the given window, and adds a margin parsed from a string. The inputs
 * arrive in a multi-binding in the order title, window, margin text.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;


namespace Elravo.UI.Wpf.Views.Converters
{
    public class AreaTitleWidthConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values != null && values.Length >= 3)
            {
                if (values[0] is string title)
                {
                    if (values[1] is Window window)
                    {
                        if (values[2] is string marginStr)
                        {
                            // An unparsable margin string leaves margin at 0, so only the text
                            // width is returned.
                            double.TryParse(marginStr.ToString(), out double margin);

                            // Only the first 32 characters are measured, so a 40 character title
                            // is sized as its first 32.
                            var currentTitle = title.Length >= 32 ? title.Substring(0, 32) : title;

                            // Falls back to Segoe UI when the DefaultFont resource lookup yields
                            // null.
                            var defaultFont = (FontFamily)Application.Current.Resources["DefaultFont"] ?? new FontFamily("Segoe UI");
                            // PixelsPerDip from the window ties the measurement to that window's
                            // display scaling.
                            var formattedText = new FormattedText(
                                currentTitle,
                                CultureInfo.CurrentCulture,
                                FlowDirection.LeftToRight,
                                new Typeface(defaultFont, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal),
                                10,
                                Brushes.Black,
                                VisualTreeHelper.GetDpi(window).PixelsPerDip
                            );
                            return formattedText.Width + margin;
                        }
                    }
                }
            }
            // Any missing or mistyped input yields a width of 0.
            return 0.0d;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
