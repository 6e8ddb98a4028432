using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    partial class AdfAutoDeskewViewController
    {
        [Outlet]
        AppKit.NSButton AdfAutoDeskewCheckBox { get; set; }

        [Outlet]
        AppKit.NSImageView ExclusionIcon { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (AdfAutoDeskewCheckBox != null) {
                AdfAutoDeskewCheckBox.Dispose ();
                AdfAutoDeskewCheckBox = null;
            }

            if (ExclusionIcon != null) {
                ExclusionIcon.Dispose ();
                ExclusionIcon = null;
            }
        }
    }
}
