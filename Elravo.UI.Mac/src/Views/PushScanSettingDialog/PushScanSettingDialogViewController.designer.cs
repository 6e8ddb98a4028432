using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.PushScanSettingDialog
{
	partial class PushScanSettingDialogViewController
	{
		[Outlet]
		AppKit.NSButton CancelButton { get; set; }


		[Outlet]
		AppKit.NSButton DefaultButton { get; set; }


		[Outlet]
		AppKit.NSButton OKButton { get; set; }


		[Outlet]
		AppKit.NSView SaveSettingsFrameView { get; set; }


		[Outlet]
		AppKit.NSTextField SaveSettingsLabel { get; set; }


		[Outlet]
		AppKit.NSStackView SaveSettingsStackView { get; set; }


		[Outlet]
		AppKit.NSView ScanSettingFrameView { get; set; }


		[Outlet]
		AppKit.NSStackView ScanSettingStackView { get; set; }


		[Action ("OKButtonPushed:")]
		partial void OKButtonPushed (AppKit.NSButton sender);

		void ReleaseDesignerOutlets ()
		{
			if (CancelButton != null) {
				CancelButton.Dispose();
				CancelButton = null;
			}

			if (DefaultButton != null) {
				DefaultButton.Dispose();
				DefaultButton = null;
			}

			if (OKButton != null) {
				OKButton.Dispose();
				OKButton = null;
			}

			if (SaveSettingsFrameView != null) {
				SaveSettingsFrameView.Dispose();
				SaveSettingsFrameView = null;
			}

			if (SaveSettingsLabel != null) {
				SaveSettingsLabel.Dispose();
				SaveSettingsLabel = null;
			}

			if (SaveSettingsStackView != null) {
				SaveSettingsStackView.Dispose();
				SaveSettingsStackView = null;
			}

			if (ScanSettingFrameView != null) {
				ScanSettingFrameView.Dispose();
				ScanSettingFrameView = null;
			}

			if (ScanSettingStackView != null) {
				ScanSettingStackView.Dispose();
				ScanSettingStackView = null;
			}
		}
	}
}
