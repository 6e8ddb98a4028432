    // WARNING
    //
    // This file has been generated automatically by Xamarin Studio to store outlets and
    // actions made in the UI designer. If it is removed, they will be lost.
    // Manual changes to this file may not be handled correctly.
    //
    namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog
    {
	partial class ScanFeedSettingViewController
	{
		[Outlet]
		AppKit.NSStackView SettingStackView1 { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (SettingStackView1 != null) {
				SettingStackView1.Dispose ();
				SettingStackView1 = null;
			}
		}
	}
}
