namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	[global::Foundation.Register ("ColorToneAdjustmentSettingViewController")]
	partial class ColorToneAdjustmentSettingViewController
	{
		[global::Foundation.Outlet]
		AppKit.NSTextField BrightnessLabel { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSSlider BrightnessSlider { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSTextField BrightnessTextField { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSView BrightnessView { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSTextField ContrastLabel { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSSlider ContrastSlider { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSTextField ContrastTextField { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSView ContrastView { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSTextField GammaLabel { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSSlider GammaSlider { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSTextField GammaTextField { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSView GammaView { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSTextField HighlightLabel { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSSlider HighlightSlider { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSTextField HighlightTextField { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSView HighlightView { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSTextField ShadhowLabel { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSSlider ShadhowSlider { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSTextField ShadhowTextField { get; set; }


		[global::Foundation.Outlet]
		AppKit.NSView ShadowView { get; set; }


		[global::Foundation.Action ("GammaSliderAction:")]
		partial void GammaSliderAction (AppKit.NSSlider sender);
		
		void ReleaseDesignerOutlets ()
		{
			if (BrightnessLabel != null) {
				BrightnessLabel.Dispose ();
				BrightnessLabel = null;
			}

			if (BrightnessSlider != null) {
				BrightnessSlider.Dispose ();
				BrightnessSlider = null;
			}

			if (BrightnessTextField != null) {
				BrightnessTextField.Dispose ();
				BrightnessTextField = null;
			}

			if (ContrastLabel != null) {
				ContrastLabel.Dispose ();
				ContrastLabel = null;
			}

			if (ContrastSlider != null) {
				ContrastSlider.Dispose ();
				ContrastSlider = null;
			}

			if (ContrastTextField != null) {
				ContrastTextField.Dispose ();
				ContrastTextField = null;
			}

			if (GammaLabel != null) {
				GammaLabel.Dispose ();
				GammaLabel = null;
			}

			if (GammaSlider != null) {
				GammaSlider.Dispose ();
				GammaSlider = null;
			}

			if (GammaTextField != null) {
				GammaTextField.Dispose ();
				GammaTextField = null;
			}

			if (HighlightLabel != null) {
				HighlightLabel.Dispose ();
				HighlightLabel = null;
			}

			if (HighlightSlider != null) {
				HighlightSlider.Dispose ();
				HighlightSlider = null;
			}

			if (HighlightTextField != null) {
				HighlightTextField.Dispose ();
				HighlightTextField = null;
			}

			if (ShadhowLabel != null) {
				ShadhowLabel.Dispose ();
				ShadhowLabel = null;
			}

			if (ShadhowSlider != null) {
				ShadhowSlider.Dispose ();
				ShadhowSlider = null;
			}

			if (ShadhowTextField != null) {
				ShadhowTextField.Dispose ();
				ShadhowTextField = null;
			}

			if (GammaView != null) {
				GammaView.Dispose ();
				GammaView = null;
			}

			if (BrightnessView != null) {
				BrightnessView.Dispose ();
				BrightnessView = null;
			}

			if (ContrastView != null) {
				ContrastView.Dispose ();
				ContrastView = null;
			}

			if (ShadowView != null) {
				ShadowView.Dispose ();
				ShadowView = null;
			}

			if (HighlightView != null) {
				HighlightView.Dispose ();
				HighlightView = null;
			}
		}
	}
}
