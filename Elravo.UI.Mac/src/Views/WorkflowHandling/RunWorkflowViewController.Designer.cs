using ObjCRuntime; // NativeHandleを使うのに必要
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Foundation;
using AppKit;

namespace Elravo.UI.Mac.Views.WorkflowHandling;

partial class RunWorkflowViewController
{
	[Outlet]
	AppKit.NSImageView ArrowImageView { get; set; }

	[Outlet]
	AppKit.NSBox BottomView { get; set; }

	[Outlet]
	AppKit.NSButton CancelButton { get; set; }

	[Outlet]
	AppKit.NSTextField CurrentDeviceLabel { get; set; }

	[Outlet]
	AppKit.NSView CustomView { get; set; }

	[Outlet]
	AppKit.NSTextField DetailLabel { get; set; }

	[Outlet]
	AppKit.NSView PHInputActionView { get; set; }

	[Outlet]
	AppKit.NSView PHNavigationStackView { get; set; }

	[Outlet]
	AppKit.NSView PHOutputActionView { get; set; }

	[Outlet]
	AppKit.NSButton StartButton { get; set; }

	void ReleaseDesignerOutlets()
	{
		if (ArrowImageView != null) {
			ArrowImageView.Dispose ();
			ArrowImageView = null;
		}

		if (BottomView != null) {
			BottomView.Dispose ();
			BottomView = null;
		}

		if (CancelButton != null) {
			CancelButton.Dispose ();
			CancelButton = null;
		}

		if (CurrentDeviceLabel != null) {
			CurrentDeviceLabel.Dispose ();
			CurrentDeviceLabel = null;
		}

		if (CustomView != null) {
			CustomView.Dispose ();
			CustomView = null;
		}

		if (DetailLabel != null) {
			DetailLabel.Dispose ();
			DetailLabel = null;
		}

		if (PHNavigationStackView != null) {
			PHNavigationStackView.Dispose ();
			PHNavigationStackView = null;
		}

		if (StartButton != null) {
			StartButton.Dispose ();
			StartButton = null;
		}

		if (PHInputActionView != null) {
			PHInputActionView.Dispose ();
			PHInputActionView = null;
		}

		if (PHOutputActionView != null) {
			PHOutputActionView.Dispose ();
			PHOutputActionView = null;
		}
	}
}
