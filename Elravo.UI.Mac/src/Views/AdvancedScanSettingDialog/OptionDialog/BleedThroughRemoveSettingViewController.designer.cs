using AppKit;
using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    partial class BleedThroughRemoveSettingViewController
    {
        [Outlet]
        NSTextField HighTextField { get; set; }

        [Outlet]
        NSSlider LevelSlider { get; set; }

        [Outlet]
        NSTextField LevelTitleTextField { get; set; }

        [Outlet]
        NSTextField LowTextField { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (HighTextField != null)
            {
                HighTextField.Dispose();
                HighTextField = null;
            }

            if (LevelSlider != null)
            {
                LevelSlider.Dispose();
                LevelSlider = null;
            }

            if (LevelTitleTextField != null)
            {
                LevelTitleTextField.Dispose();
                LevelTitleTextField = null;
            }

            if (LowTextField != null)
            {
                LowTextField.Dispose();
                LowTextField = null;
            }
        }
    }
}
