/*
 * Supplies the device icon for a bound string. A non-empty value is loaded as an NSImage from that
 * file path. An empty value falls back to a bundled image chosen by the converter parameter.
 */
using AppKit;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace Elravo.UI.Wpf.Views.Converters
{
    public class DeviceIconConverter : MvxValueConverter<string, NSImage>
    {
        protected override NSImage Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != string.Empty)
            {
                return new NSImage(value);
            }
            return NSImage.ImageNamed(GetDefaultIconName(parameter.ToString()));
        }

        /// <summary>
        /// Recognizes three parameter strings, matched exactly and case-sensitively. Any other
        /// parameter gets the same printer icon as "deviceselect".
        /// </summary>
        private string GetDefaultIconName(string iconType)
        {
            if (iconType.Equals("deviceselect"))
            {
                return "deviceselect_status_general_printer";
            }
            else if (iconType.Equals("top"))
            {
                return "top_status_general_device";
            }
            else if (iconType.Equals("fuctionExecutionPanel"))
            {
                return "deviceselect_status_general_device";
            }

            return "deviceselect_status_general_printer";
        }
    }
}
