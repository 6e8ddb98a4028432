/*
 * Converts between an enum value and a bool for a binding whose ConverterParameter names one enum
 * member, so a control such as a check box or radio button can stand for one choice.
 */
using System;
using System.Windows.Data;

namespace Elravo.UI.Wpf.Views.Converters
{
    public class EnumToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string parameterString = parameter as string;
            if (parameterString == null) return System.Windows.DependencyProperty.UnsetValue;

            // The name must match a member of the bound value's own enum type exactly; for a value
            // Mode.Color, "Color" gives true, "Gray" gives false, and a name that is not a member
            // gives UnsetValue.
            if (!(Enum.IsDefined(value.GetType(), parameterString)))
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }
            object parameterValue = Enum.Parse(value.GetType(), parameterString);

            return value.Equals(parameterValue);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string parameterString = parameter as string;
            if (parameterString == null) return System.Windows.DependencyProperty.UnsetValue;
            // Only a true target value writes back, so an unchecked control returns UnsetValue and
            // leaves the source unchanged.
            if (!((bool)value)) return System.Windows.DependencyProperty.UnsetValue;

            return Enum.Parse(targetType, parameterString);
        }
    }
}
