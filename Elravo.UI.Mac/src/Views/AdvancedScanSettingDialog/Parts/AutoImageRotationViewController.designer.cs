using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    partial class AutoImageRotationViewController
    {
        [Outlet]
        AppKit.NSButton AutoImageRotationCheckBox { get; set; }

        [Outlet]
        AppKit.NSPopUpButton AutoImageRotationLanguagePopUpButton { get; set; }

        [Outlet]
        AppKit.NSTextField AutoImageRotationLanguageText { get; set; }

        [Outlet]
        AppKit.NSTextField AutoImageRotationText { get; set; }

        [Outlet]
        AppKit.NSImageView ExclusionIcon { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (AutoImageRotationCheckBox != null) {
                AutoImageRotationCheckBox.Dispose ();
                AutoImageRotationCheckBox = null;
            }

            if (AutoImageRotationLanguagePopUpButton != null) {
                AutoImageRotationLanguagePopUpButton.Dispose ();
                AutoImageRotationLanguagePopUpButton = null;
            }

            if (AutoImageRotationLanguageText != null) {
                AutoImageRotationLanguageText.Dispose ();
                AutoImageRotationLanguageText = null;
            }

            if (AutoImageRotationText != null) {
                AutoImageRotationText.Dispose ();
                AutoImageRotationText = null;
            }

            if (ExclusionIcon != null) {
                ExclusionIcon.Dispose ();
                ExclusionIcon = null;
            }
        }
    }
}
