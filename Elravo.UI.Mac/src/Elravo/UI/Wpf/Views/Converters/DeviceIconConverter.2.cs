/*
 * A MvvmCross value converter that turns a non-empty string into an NSImage built from it. An
 * empty string gives a named default icon, chosen by the converter parameter.
 */
using System;
using MvvmCross.Platform.Converters;
using AppKit;

namespace Elravo.UI.Wpf.Views.Converters
{
    public class DeviceIconConverter : MvxValueConverter<string, NSImage>
    {
        protected override NSImage Convert(string value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != string.Empty)
            {
                return new NSImage(value);
            }
            else
            {
                // Here the parameter is required, since ToString is called on it.
                return NSImage.ImageNamed(GetDefaultIconName(parameter.ToString()));
            }
        }

        /// <summary>
        /// Maps the parameter to a bundled image name: "top" gives the general device icon for the
        /// top view, "fuctionExecutionPanel" (as spelled) gives the device-select device icon, and
        /// "deviceselect" or any other value gives the printer icon.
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
            else if (iconType.Equals ("fuctionExecutionPanel")) 
            {
                return "deviceselect_status_general_device";
            }
            else
            {
                return "deviceselect_status_general_printer";
            }
        }
    }
}
