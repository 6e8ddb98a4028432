using System.CodeDom.Compiler;
using AppKit;
using CoreGraphics;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
	[GeneratedCode ("iOS Designer", "1.0")]
	partial class ScanKeySettingCurrentDeviceViewController
	{
		[Outlet]
		AppKit.NSButton DeleteButton { get; set; }


		[Outlet]
		AppKit.NSTextField DeviceDescriptionLabel { get; set; }


		[Outlet]
		AppKit.NSImageView DeviceImage { get; set; }


		[Outlet]
		AppKit.NSTextField DeviceNameLabel { get; set; }


		[Outlet]
		AppKit.NSButton EditButton { get; set; }


		[Outlet]
		AppKit.NSTextField SelectedDeviceLabel { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (SelectedDeviceLabel != null) {
				SelectedDeviceLabel.Dispose ();
				SelectedDeviceLabel = null;
			}

			if (DeleteButton != null) {
				DeleteButton.Dispose ();
				DeleteButton = null;
			}

			if (DeviceDescriptionLabel != null) {
				DeviceDescriptionLabel.Dispose ();
				DeviceDescriptionLabel = null;
			}

			if (DeviceImage != null) {
				DeviceImage.Dispose ();
				DeviceImage = null;
			}

			if (DeviceNameLabel != null) {
				DeviceNameLabel.Dispose ();
				DeviceNameLabel = null;
			}

			if (EditButton != null) {
				EditButton.Dispose ();
				EditButton = null;
			}
		}
	}
}
