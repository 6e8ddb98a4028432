/*
 * Counts the tick marks needed so that one mark falls on each step between a minimum and a
 * maximum. Both bounds are read through delegates at every conversion, so later changes to the
 * range are picked up.
 */
using System;
using System.Globalization;
using AppKit;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    public class ChangeToTickMarksCountConverter : MvxValueConverter<int, nint>
    {
        private readonly Func<int> minFunc;
        private readonly Func<int> maxFunc;

        public ChangeToTickMarksCountConverter(Func<int> minFunc, Func<int> maxFunc)
        {
            this.minFunc = minFunc;
            this.maxFunc = maxFunc;
        }

        protected override nint Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            int min = minFunc();
            // Integer division plus one counts both ends: min 25, max 400 and step 25 give 375/25
            // + 1 = 16. A step that does not divide the range is truncated, and a step of zero
            // throws DivideByZeroException.
            return ((maxFunc() - min) / value) + 1;
        }

        protected override int ConvertBack(nint value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
    }
}
