// Missing from the first commit; written from its callers (the network and USB device search result tables).
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.Parts
{
    /// <summary>
    /// A row of the device search result: the device icon, its name and its connection information.
    /// </summary>
    [Register("DeviceListTableCellView")]
    public class DeviceListTableCellView : NSTableCellView
    {
        public DeviceListTableCellView(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public DeviceListTableCellView(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// The icon file shown; null shows no icon.
        /// </summary>
        public string DeviceImagePath
        {
            set => DeviceImageView.Image = string.IsNullOrEmpty(value) ? null : new NSImage(value);
        }

        public string DeviceName
        {
            set => DeviceNameLabel.StringValue = value;
        }

        public string DeviceInfo
        {
            set => DeviceInfoLabel.StringValue = value;
        }

        /// <summary>
        /// The selected device's name is drawn in the main colour; a device that is not supported is greyed out.
        /// </summary>
        public void ConfigureDisplay(bool isSelectedDevice, bool isSupportedDevice)
        {
            NSColor color = !isSupportedDevice ? NSColor.DisabledControlText
                : ColorUtil.ConvertNSColorFromString(isSelectedDevice ? Colors.Main : Colors.MainText);
            DeviceNameLabel.TextColor = color;
            DeviceInfoLabel.TextColor = color;
        }

        [Outlet]
        private NSImageView DeviceImageView { get; set; }

        [Outlet]
        private NSTextField DeviceNameLabel { get; set; }

        [Outlet]
        private NSTextField DeviceInfoLabel { get; set; }
    }
}
