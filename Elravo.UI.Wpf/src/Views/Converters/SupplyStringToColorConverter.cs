/*
 * Maps a supply code string to a fixed solid brush, converting one way only. "C", "M", "Y" and
 * "BK" each get their own RGB color; for example, "BK" gives (51, 51, 51). Any other value gives
 * null, including a null value, which converts to an empty string.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Elravo.UI.Wpf.Views.Converters
{
    public class SupplyStringToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var valueText = System.Convert.ToString(value);
            switch (valueText)
            {
                case "C":
                    return new SolidColorBrush(Color.FromRgb(0, 160, 233));
                case "M":
                    return new SolidColorBrush(Color.FromRgb(228, 0, 127));
                case "Y":
                    return new SolidColorBrush(Color.FromRgb(255, 241, 0));
                case "BK":
                    return new SolidColorBrush(Color.FromRgb(51, 51, 51));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Converting back always yields null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
