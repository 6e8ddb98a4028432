using System.CodeDom.Compiler;
using AppKit;
using CoreGraphics;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
	[GeneratedCode ("iOS Designer", "1.0")]
	partial class ScanKeySettingEmptyViewController
	{
		[Outlet]
		AppKit.NSImageView NoDeviceImage { get; set; }


		[Outlet]
		AppKit.NSTextField NoDeviceLabel { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (NoDeviceImage != null) {
				NoDeviceImage.Dispose ();
				NoDeviceImage = null;
			}

			if (NoDeviceLabel != null) {
				NoDeviceLabel.Dispose ();
				NoDeviceLabel = null;
			}
		}
	}
}
