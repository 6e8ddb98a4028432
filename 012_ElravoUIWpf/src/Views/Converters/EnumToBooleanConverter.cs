/*
 * Converts between an enum value and a boolean that tells whether it equals the member named by
 * the converter parameter, in both binding directions.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Elravo.UI.Wpf.Views.Converters
{

    public class EnumToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is string enumString)
            {
                // A parameter that names no member of the value's own enum type yields UnsetValue
                // instead of false.
                if (!Enum.IsDefined(value.GetType(), enumString))
                {
                    return DependencyProperty.UnsetValue;
                }

                var enumValue = Enum.Parse(value.GetType(), enumString);
                return value.Equals(enumValue);
            }
            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(parameter is string enumString))
            {
                return DependencyProperty.UnsetValue;
            }

            // Only true selects the named member; false returns UnsetValue, which WPF treats as no
            // value, so the source keeps its current member.
            if (!(bool)value)
            {
                return DependencyProperty.UnsetValue;
            }

            return Enum.Parse(targetType, enumString);
        }
    }
}
