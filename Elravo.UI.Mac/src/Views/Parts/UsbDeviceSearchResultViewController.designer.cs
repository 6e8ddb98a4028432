using AppKit;
using Foundation;

namespace Elravo.UI.Mac.Views.Parts
{
    partial class UsbDeviceSearchResultViewController
    {
        [Outlet]
        NSScrollView DeviceListScroll { get; set; }

        [Outlet]
        NSTableView DeviceListTable { get; set; }

        [Outlet]
        NSImageView ErrorImage { get; set; }

        [Outlet]
        NSTextField ErrorMessage { get; set; }

        [Outlet]
        NSTextField ErrorTitle { get; set; }

        [Outlet]
        NSView NoDeviceView { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (DeviceListScroll != null)
            {
                DeviceListScroll.Dispose();
                DeviceListScroll = null;
            }

            if (DeviceListTable != null)
            {
                DeviceListTable.Dispose();
                DeviceListTable = null;
            }

            if (ErrorImage != null)
            {
                ErrorImage.Dispose();
                ErrorImage = null;
            }

            if (ErrorMessage != null)
            {
                ErrorMessage.Dispose();
                ErrorMessage = null;
            }

            if (ErrorTitle != null)
            {
                ErrorTitle.Dispose();
                ErrorTitle = null;
            }

            if (NoDeviceView != null)
            {
                NoDeviceView.Dispose();
                NoDeviceView = null;
            }
        }
    }
}
