/*
 * Computes a length proportional to progress (current step over total steps), applied to a
 * container size reduced by fixed insets and an optional extra amount, and returns it as a double
 * for a multi-binding.
 */
using System;
using System.Globalization;
using System.Windows.Data;


namespace Elravo.UI.Wpf.Views.Converters
{
    public class ApplyPercentageConverter2 : IMultiValueConverter
    {
        public object Convert(object[] value, Type type, object parameter, CultureInfo culture)
        {
            var totalSteps = System.Convert.ToInt32(value[0]);
            var currentStep = System.Convert.ToInt32(value[1]);

            // A zero or negative count on either side returns 0.0 before the container inputs are
            // read, so those positions are never converted in that case.
            if (totalSteps <= 0 || currentStep <= 0)
            {
                return 0.0d;
            }

            var containerMaxSize = System.Convert.ToDouble(value[2]);
            // Positions 3 and 4 are unboxed directly, so they must hold bool values; each true
            // flag removes 2 from the usable size.
            var isVerticalSpace = (bool)value[3];
            var isHorizontalSpace = (bool)value[4];
            var htmlContainSize = 0d;
            // The sixth value is optional; without it nothing extra is subtracted.
            if (value.Length > 5)
            {
                htmlContainSize = System.Convert.ToDouble(value[5]);
            }

            if (isHorizontalSpace)
            {
                containerMaxSize -= 2.0;
            }

            if (isVerticalSpace)
            {
                containerMaxSize -= 2.0;
            }

            containerMaxSize -= htmlContainSize;

            // Scales by current over total, so with 10 total, 5 current and a 100 container the
            // result is 50.
            double doubleScaleSize = (float)currentStep / (float)totalSteps * containerMaxSize;

            // Truncation toward zero, then a floor of 1: a result of 0.7 becomes 0 and is returned
            // as 1.0, so a small positive result still shows.
            int intScaleSize = (int)doubleScaleSize;

            return (double)(intScaleSize == 0 ? 1 : intScaleSize);
        }

        public object[] ConvertBack(object value, Type[] type, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
