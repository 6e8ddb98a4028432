using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    [Register ("ErrorDiffusionToneAdjustmentSettingView")]
    partial class ErrorDiffusionToneAdjustmentSettingView
    {
    }

    partial class ErrorDiffusionToneAdjustmentSettingViewController
    {
        [Outlet]
        AppKit.NSTextField BrightnessLabel { get; set; }

        [Outlet]
        AppKit.NSSlider BrightnessSlider { get; set; }

        [Outlet]
        AppKit.NSTextField BrightnessTextField { get; set; }

        [Outlet]
        AppKit.NSTextField ContrastLabel { get; set; }

        [Outlet]
        AppKit.NSSlider ContrastSlider { get; set; }

        [Outlet]
        AppKit.NSTextField ContrastTextField { get; set; }
        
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
        }
    }
}
