using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    partial class ErrorDiffusionToneAdjustmentViewController
    {
        [Outlet]
        AppKit.NSButton Checkbox { get; set; }

        [Outlet]
        AppKit.NSImageView ExclusionIcon { get; set; }

        [Outlet]
        AppKit.NSButton OptionButton { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (ExclusionIcon != null) {
                ExclusionIcon.Dispose ();
                ExclusionIcon = null;
            }

            if (Checkbox != null) {
                Checkbox.Dispose ();
                Checkbox = null;
            }

            if (OptionButton != null) {
                OptionButton.Dispose ();
                OptionButton = null;
            }
        }
    }
}
