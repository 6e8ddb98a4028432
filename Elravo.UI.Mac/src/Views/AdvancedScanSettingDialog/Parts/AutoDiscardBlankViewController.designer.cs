using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    partial class AutoDiscardBlankViewController
    {
        [Outlet]
        AppKit.NSButton AutoDiscardBlankCheckBox { get; set; }

        [Outlet]
        AppKit.NSButton AutoDiscardBlankSettingButton { get; set; }

        [Outlet]
        AppKit.NSImageView ExclusionIcon { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (AutoDiscardBlankCheckBox != null) {
                AutoDiscardBlankCheckBox.Dispose ();
                AutoDiscardBlankCheckBox = null;
            }

            if (AutoDiscardBlankSettingButton != null) {
                AutoDiscardBlankSettingButton.Dispose ();
                AutoDiscardBlankSettingButton = null;
            }

            if (ExclusionIcon != null) {
                ExclusionIcon.Dispose ();
                ExclusionIcon = null;
            }
        }
    }
}
