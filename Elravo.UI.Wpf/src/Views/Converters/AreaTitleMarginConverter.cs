/*
 * Chooses a title margin from three doubles: available width, a fixed top offset and measured text
 * length.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;


namespace Elravo.UI.Wpf.Views.Converters
{
    public class AreaTitleMarginConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values != null && values.Length >= 3)
            {
                // All three must be boxed doubles; an int or any other type falls through to the
                // default margin.
                if (values[0] is double actualWidth && values[1] is double fixedWidth && values[2] is double textLength)
                {
                    var centerDiff = actualWidth - textLength;
                    // When the text leaves under 16 units of room, for example width 100 and text
                    // 90, the title moves down by fixedWidth; otherwise it is shifted up by 16.
                    if (centerDiff < 16)
                    {
                        return new Thickness(0, fixedWidth, 0, 0);
                    }
                    else
                    {
                        return new Thickness(0, -16, 0, 0);
                    }
                }
            }

            return new Thickness(0, -16, 0, 0);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
