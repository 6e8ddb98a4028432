// Written from its caller (the notifier's request-help report, which turns a supply's remaining percent into the
// level words "Full", "Mid", "Near", "Empty").
using System;
using System.Globalization;
using System.Windows.Data;

namespace Elravo.UI.Wpf.Views.Converters
{
    /// <summary>
    /// Remaining percent to level: 0 or less Empty, up to 10 Near, up to 50 Mid, above Full; a non-number gives null.
    /// </summary>
    public class PaperSupplyRemainingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not int percent)
            {
                return null;
            }
            return percent <= 0 ? "Empty" : percent <= 10 ? "Near" : percent <= 50 ? "Mid" : "Full";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
