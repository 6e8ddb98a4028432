using Foundation;

namespace Elravo.UI.Mac.Views
{
	[Register ("SelectDeviceInformationDialogViewController")]
	partial class SelectDeviceInformationDialogViewController
	{
		[Outlet]
		AppKit.NSTextField CapabillityMessage { get; set; }

		[Outlet]
		AppKit.NSTextField ConnectionDescription { get; set; }

		[Outlet]
		AppKit.NSImageView DialogImage { get; set; }

		[Outlet]
		AppKit.NSTextField FunctionCollection { get; set; }

		[Outlet]
		AppKit.NSButton OkButton { get; set; }

		[Outlet]
		AppKit.NSTextField PushScanGuidanceTextField { get; set; }

		[Outlet]
		AppKit.NSTextField SelectMessage { get; set; }

		[Outlet]
		AppKit.NSTextField ShortDeviceName { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (CapabillityMessage != null) {
				CapabillityMessage.Dispose ();
				CapabillityMessage = null;
			}

			if (ConnectionDescription != null) {
				ConnectionDescription.Dispose ();
				ConnectionDescription = null;
			}

			if (DialogImage != null) {
				DialogImage.Dispose ();
				DialogImage = null;
			}

			if (FunctionCollection != null) {
				FunctionCollection.Dispose ();
				FunctionCollection = null;
			}

			if (OkButton != null) {
				OkButton.Dispose ();
				OkButton = null;
			}

			if (SelectMessage != null) {
				SelectMessage.Dispose ();
				SelectMessage = null;
			}

			if (ShortDeviceName != null) {
				ShortDeviceName.Dispose ();
				ShortDeviceName = null;
			}

			if (PushScanGuidanceTextField != null) {
				PushScanGuidanceTextField.Dispose ();
				PushScanGuidanceTextField = null;
			}
		}
	}
}
