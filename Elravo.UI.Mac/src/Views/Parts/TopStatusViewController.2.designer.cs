using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.Parts
{
	partial class TopStatusViewController
	{
		[Outlet]
		AppKit.NSTextField ConnectionDescriptionLabel { get; set; }

		[Outlet]
		AppKit.NSImageView DeviceIconImage { get; set; }

		[Outlet]
		AppKit.NSTextField DeviceNameLabel { get; set; }

		[Outlet]
		AppKit.NSTextField LocationLabel { get; set; }

		[Outlet]
		AppKit.NSTextField NoDeviceLabel { get; set; }

		[Outlet]
		AppKit.NSTextField SelectedDeviceLabel { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (SelectedDeviceLabel != null) {
				SelectedDeviceLabel.Dispose ();
				SelectedDeviceLabel = null;
			}

			if (DeviceIconImage != null) {
				DeviceIconImage.Dispose ();
				DeviceIconImage = null;
			}

			if (DeviceNameLabel != null) {
				DeviceNameLabel.Dispose ();
				DeviceNameLabel = null;
			}

			if (ConnectionDescriptionLabel != null) {
				ConnectionDescriptionLabel.Dispose ();
				ConnectionDescriptionLabel = null;
			}

			if (LocationLabel != null) {
				LocationLabel.Dispose ();
				LocationLabel = null;
			}

			if (NoDeviceLabel != null) {
				NoDeviceLabel.Dispose ();
				NoDeviceLabel = null;
			}
		}
	}
}
