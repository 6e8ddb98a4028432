using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	[Register ("BWThresholdAdjustmentViewController")]
	partial class BWThresholdAdjustmentViewController
	{
		[Outlet]
		AppKit.NSTextField BWThresholdAdjustmentGuidance { get; set; }

		[Outlet]
		AppKit.NSTextField BWThresholdAdjustmentLabel { get; set; }

		[Outlet]
		AppKit.NSSlider BWThresholdAdjustmentSlider { get; set; }

		[Outlet]
		AppKit.NSTextField BWThresholdAdjustmentValue { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (BWThresholdAdjustmentLabel != null) {
				BWThresholdAdjustmentLabel.Dispose ();
				BWThresholdAdjustmentLabel = null;
			}

			if (BWThresholdAdjustmentSlider != null) {
				BWThresholdAdjustmentSlider.Dispose ();
				BWThresholdAdjustmentSlider = null;
			}

			if (BWThresholdAdjustmentValue != null) {
				BWThresholdAdjustmentValue.Dispose ();
				BWThresholdAdjustmentValue = null;
			}

			if (BWThresholdAdjustmentGuidance != null) {
				BWThresholdAdjustmentGuidance.Dispose ();
				BWThresholdAdjustmentGuidance = null;
			}
		}
	}
}
