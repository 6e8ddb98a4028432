using System;
using System.Globalization;
using System.Windows.Data;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// CompareObjectToBooleanConverter
    /// </summary>
    public class CompareObjectToBooleanConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type type, object parameter, CultureInfo culture)
        {
            // This is value equality via object.Equals, so boxed value types, such as two equal ints,
            // compare as true. Fewer than two values throws.
            return Equals(value[0], value[1]);
        }

        public object[] ConvertBack(object value, Type[] type, object parameter, CultureInfo culture)
        {
            // One-way only; a TwoWay binding through this converter throws when writing back.
            throw new NotImplementedException();
        }
    }
}
