using System;
using System.Windows.Data;
using System.Windows;

namespace Elravo.UI.Wpf.Views.Converters
{
    /// <summary>
    /// Scales the image page width into canvas units by the ratio of page width to paper width.
    /// </summary>
    public class ApplyPercentageConverter2 : IMultiValueConverter
    {
        /// <param name="value">The value consisted of [0]Letter/"A4" Paper Ratio (ZEBRA only), [1]Wideformat "ZEBRA" Paper Size Type, [2] value property, [3] Is ZEBRA Device? [4] Is WideFormat loaded?</param>
        /// <param name="type">The type of the binding</param>
        /// <param name="parameter">value of the ConverterParameter</param>
        /// <param name="culture">The culture to use in the converter</param>
        /// <returns>A converted value.If the method returns null,the valid null value is used.A return value of "{DependencyProperty.UnsetValue}" indicates that the converter did not produce a value and that the binding will use the "FallbackValue" if it is available,otherwise it will use the default value.A return value of "{x:Static Binding.DoNothing}" indicates that the binding does not transger the value or use the "FallbackValue" or the default value.</returns>
        public object Convert(object[] value, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            int imagePageWidth = System.Convert.ToInt32(value[0]); // ImageProperties.ImagePageWidth (Width of the picture)
            int originalPaperWidth = System.Convert.ToInt32(value[1]); // ActualPaperSize representation of source media, modified by skew transform or document orientation
            // A zero or negative width would make the ratio meaningless or divide by zero, so 0 is
            // returned instead.
            if (imagePageWidth <= 0 || originalPaperWidth <= 0)
            {
                return 0.0;
            }

            double scaledWidth = System.Convert.ToDouble(value[2]); // Pre-saved canvas width (scaled width)
            bool isZebra = (bool)value[3];

            // Reduce 2px of border size
            if ((bool)value[4])
            {
                scaledWidth -= 2;
            }
            if (isZebra)
            {
                scaledWidth -= 2;
            }

            // For example, a page 1000 wide on paper 2000 wide with a 402 canvas and one flag set
            // gives 0.5 * 400 = 200.
            int convertedWidth = (int)(((float)imagePageWidth / originalPaperWidth) * scaledWidth);

            // A result truncated to 0 becomes 1, so the element never collapses to zero width.
            return (double)(convertedWidth == 0 ? 1 : convertedWidth);
        }

        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="type">The type to convert to.</param>
        /// <param name="parameter">value of the ConverterParameter.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] type, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
