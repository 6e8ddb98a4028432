/*
 * Maps a boolean to an AppKit checkbox state, as the integer value of NSCellStateValue, and back
 * again, so a bool property can bind to a checkbox's state.
 */
using System;
using System.Globalization;
using AppKit;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    public class BoolToCheckBoxValueConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return (int)(value ? NSCellStateValue.On : NSCellStateValue.Off);
        }

        protected override bool ConvertBack(int value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only On converts back to true; Off, Mixed and any integer outside the enum all give
            // false.
            NSCellStateValue staus = (NSCellStateValue)value;
            switch (staus)
            {
                case NSCellStateValue.Off:
                case NSCellStateValue.Mixed:
                    return false;
                case NSCellStateValue.On:
                    return true;
                default:
                    return false;
            }
        }
    }
}
