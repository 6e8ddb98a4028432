    // WARNING
    //
    // This file has been generated automatically by Xamarin Studio to store outlets and
    // actions made in the UI designer. If it is removed, they will be lost.
    // Manual changes to this file may not be handled correctly.
    //
    namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog
    {
	public partial class AdvancedScanSettingDialogViewController
	{
		[Outlet]
		AppKit.NSView BorderView { get; set; }

		[Outlet]
		AppKit.NSButton CancelButton { get; set; }

		[Outlet]
		AppKit.NSTableView CategoryTableView { get; set; }

		[Outlet]
		AppKit.NSButton OKButton { get; set; }

		[Outlet]
		AppKit.NSView PHCurrentView { get; set; }

		[Outlet]
		AppKit.NSButton ResetButton { get; set; }

		[Outlet]
		Elravo.UI.Mac.Views.Custom.CustomScrollView ScrollView { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (BorderView != null) {
				BorderView.Dispose ();
				BorderView = null;
			}

			if (CancelButton != null) {
				CancelButton.Dispose ();
				CancelButton = null;
			}

			if (CategoryTableView != null) {
				CategoryTableView.Dispose ();
				CategoryTableView = null;
			}

			if (OKButton != null) {
				OKButton.Dispose ();
				OKButton = null;
			}

			if (PHCurrentView != null) {
				PHCurrentView.Dispose ();
				PHCurrentView = null;
			}

			if (ResetButton != null) {
				ResetButton.Dispose ();
				ResetButton = null;
			}

			if (ScrollView != null) {
				ScrollView.Dispose ();
				ScrollView = null;
			}
		}
	}
}
