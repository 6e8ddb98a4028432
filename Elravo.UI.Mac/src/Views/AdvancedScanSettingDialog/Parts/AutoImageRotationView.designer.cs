using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    partial class AutoImageRotationView
    {
        [Outlet]
        AppKit.NSButton AutoImageRotationCheckBox { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (AutoImageRotationCheckBox != null) {
                AutoImageRotationCheckBox.Dispose ();
                AutoImageRotationCheckBox = null;
            }
        }
    }
}
