namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	[global::Foundation.Register ("DiscardBlankPageSettingView")]
	partial class DiscardBlankPageSettingView
	{
	}

	[global::Foundation.Register ("DiscardBlankPageSettingViewController")]
	partial class DiscardBlankPageSettingViewController
	{
		[global::Foundation.Outlet]
		AppKit.NSTextField HighLabel { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSSlider LevelSlider { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSTextField LevelTitleLabel { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSTextField LowLabel { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (HighLabel != null) {
				HighLabel.Dispose ();
				HighLabel = null;
			}

			if (LevelSlider != null) {
				LevelSlider.Dispose ();
				LevelSlider = null;
			}

			if (LevelTitleLabel != null) {
				LevelTitleLabel.Dispose ();
				LevelTitleLabel = null;
			}

			if (LowLabel != null) {
				LowLabel.Dispose ();
				LowLabel = null;
			}
		}
	}
}
