/*
 * Maps an ink id ("C", "M", "Y" or "BK") to a SolidColorBrush with a fixed RGB color, and returns
 * null for any other id. Converting back always gives null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Elravo.UI.Wpf.Views.Converters
{
    public class SupplyStringToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var id = System.Convert.ToString(value);
            Color color;
            // Comparisons are exact and case-sensitive, so "c" or "Bk" return null and the binding
            // gets no brush.
            if (id == "C")
            {
                color = Color.FromRgb(0, 160, 233);
            }
            else if (id == "M")
            {
                color = Color.FromRgb(228, 0, 127);
            }
            else if (id == "Y")
            {
                color = Color.FromRgb(255, 241, 0);
            }
            else if (id == "BK")
            {
                color = Color.FromRgb(51, 51, 51);
            }
            else
            {
                return null;
            }
            // A new brush is created on every call rather than shared.
            return new SolidColorBrush(color);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
