/*
 * Adds the numeric converter parameter to a numeric bound value so the view receives a precomputed
 * offset, such as a position plus a margin.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// Viewで計算を行っていた部分を投影しやすいように事前に計算を行わせておく処置 <br/>
    /// Vertical, Horizontal
    /// </summary>
    public class AdjustValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!double.TryParse(value.ToString(), out var target) || !double.TryParse(parameter.ToString(), out var margin))
            {
                throw new ArgumentException();
            }

            // Example: value 120 and parameter "8" give 128.0; if either fails double parsing, the
            // check above throws ArgumentException.
            return target + margin;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
