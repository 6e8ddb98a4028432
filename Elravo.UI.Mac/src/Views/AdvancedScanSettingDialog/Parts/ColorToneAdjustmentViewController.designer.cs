using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	[Register ("ColorToneAdjustmentViewController")]
	partial class ColorToneAdjustmentViewController
	{
		[Outlet]
		AppKit.NSButton AutoRadioButton { get; set; }

		[Outlet]
		AppKit.NSButton ColorToneAdjustmentCheckBox { get; set; }

		[Outlet]
		AppKit.NSButton ColorToneAdjustmentSettingButton { get; set; }

		[Outlet]
		AppKit.NSButton CustomRadioButton { get; set; }

		[Outlet]
		AppKit.NSImageView ExclusionIcon { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (AutoRadioButton != null) {
				AutoRadioButton.Dispose ();
				AutoRadioButton = null;
			}

			if (ColorToneAdjustmentCheckBox != null) {
				ColorToneAdjustmentCheckBox.Dispose ();
				ColorToneAdjustmentCheckBox = null;
			}

			if (ColorToneAdjustmentSettingButton != null) {
				ColorToneAdjustmentSettingButton.Dispose ();
				ColorToneAdjustmentSettingButton = null;
			}

			if (CustomRadioButton != null) {
				CustomRadioButton.Dispose ();
				CustomRadioButton = null;
			}

			if (ExclusionIcon != null) {
				ExclusionIcon.Dispose ();
				ExclusionIcon = null;
			}
		}
	}
}
