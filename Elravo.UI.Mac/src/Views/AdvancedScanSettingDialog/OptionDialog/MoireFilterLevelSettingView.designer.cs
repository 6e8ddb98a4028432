using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    [Register ("MoireFilterLevelSettingView")]
    partial class MoireFilterLevelSettingView
    {
    }

    partial class MoireFilterLevelSettingViewController
    {
        [Outlet]
        AppKit.NSTextField HighLabel { get; set; }

        [Outlet]
        AppKit.NSSlider LevelSlider { get; set; }

        [Outlet]
        AppKit.NSTextField LevelTitleLabel { get; set; }

        [Outlet]
        AppKit.NSTextField LowLabel { get; set; }

        [Outlet]
        AppKit.NSTextField LevelMessage { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (HighLabel != null) {
                HighLabel.Dispose ();
                HighLabel = null;
            }

            if (LevelSlider != null) {
                LevelSlider.Dispose ();
                LevelSlider = null;
            }

            if (LevelTitleLabel != null) {
                LevelTitleLabel.Dispose ();
                LevelTitleLabel = null;
            }

            if (LowLabel != null) {
                LowLabel.Dispose ();
                LowLabel = null;
            }

            if (LevelMessage != null) {
                LevelMessage.Dispose ();
                LevelMessage = null;
            }
        }
    }
}
