/*
 * Converts between a view model bool and the integer state of an AppKit check box in both
 * directions, so a two-way binding can set the box and read it back.
 */
using System;
using System.Globalization;
using AppKit;
using MvvmCross.Platform.Converters;
namespace Elravo.UI.Mac.Views.Converters
{
    public class BoolToCheckBoxValueConverter : MvxValueConverter<bool,int>
    {
        #region Implementation of IMvxValueConverter Method.
        /// <summary>
        /// ViewModel→View
        /// <param name="value">真偽値</param>
        /// <returns>ボタン値のNSCellState</returns>
        /// </summary>
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == true ? (int)NSCellStateValue.On : (int)NSCellStateValue.Off;
        }

        /// <summary>
        /// View→ViewModel
        /// <param name="value">ボタン値</param>
        /// <returns>真偽値</returns>
        /// </summary>
        protected override bool ConvertBack(int value, Type targetType, object parameter, CultureInfo culture)
        {
            NSCellStateValue state = (NSCellStateValue)value;
            // Only the On state maps to true; Off, Mixed or any other integer gives false.
            if (state == NSCellStateValue.On) return true;

            return false;
        }
        #endregion
    }
}
