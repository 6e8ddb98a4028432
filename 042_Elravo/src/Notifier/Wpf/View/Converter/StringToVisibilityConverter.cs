using System;
using System.Windows;
using System.Windows.Data;

namespace Elravo.Notifier.Wpf.View.Converter
{
    /// <summary>
    /// Null, empty or non-string values become Collapsed, and other values become Visible.
    /// ConvertBack returns null, so it is for one-way bindings.
    /// </summary>
    public class StringToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return string.IsNullOrEmpty(value as string) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
