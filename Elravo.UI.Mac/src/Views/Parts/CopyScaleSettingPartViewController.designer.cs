using Foundation;

namespace Elravo.UI.Mac.Views.Parts
{
    partial class CopyScaleSettingPartViewController
    {
        [Outlet]
        AppKit.NSImageView CopyScaleExclusionIcon { get; set; }

        [Outlet]
        AppKit.NSButton CustomRatioScaleButton { get; set; }

        [Outlet]
        AppKit.NSStepper CustomScaleStepper { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Custom.ScaleIntegerOnlyTextField CustomScaleTextField { get; set; }

        [Outlet]
        AppKit.NSButton EqualScaleButton { get; set; }

        [Outlet]
        AppKit.NSButton FitToPageScaleButton { get; set; }

        [Outlet]
        AppKit.NSButton PaperSizeScaleButton { get; set; }

        [Outlet]
        AppKit.NSTextField PaperSizeScaleDetail { get; set; }

        [Outlet]
        AppKit.NSTextField PaperSizeScaleDetailTitle { get; set; }

        [Outlet]
        AppKit.NSPopUpButton PaperSizeScalePopupButton { get; set; }

        [Outlet]
        AppKit.NSTextField SettingNameLabel { get; set; }

        [Action ("PopupButtonSelect:")]
        partial void PopupButtonSelect (AppKit.NSPopUpButton sender);

        void ReleaseDesignerOutlets ()
        {
            if (CopyScaleExclusionIcon != null) {
                CopyScaleExclusionIcon.Dispose ();
                CopyScaleExclusionIcon = null;
            }

            if (CustomRatioScaleButton != null) {
                CustomRatioScaleButton.Dispose ();
                CustomRatioScaleButton = null;
            }

            if (CustomScaleStepper != null) {
                CustomScaleStepper.Dispose ();
                CustomScaleStepper = null;
            }

            if (CustomScaleTextField != null) {
                CustomScaleTextField.Dispose ();
                CustomScaleTextField = null;
            }

            if (EqualScaleButton != null) {
                EqualScaleButton.Dispose ();
                EqualScaleButton = null;
            }

            if (FitToPageScaleButton != null) {
                FitToPageScaleButton.Dispose ();
                FitToPageScaleButton = null;
            }

            if (PaperSizeScaleButton != null) {
                PaperSizeScaleButton.Dispose ();
                PaperSizeScaleButton = null;
            }

            if (PaperSizeScaleDetail != null) {
                PaperSizeScaleDetail.Dispose ();
                PaperSizeScaleDetail = null;
            }

            if (PaperSizeScaleDetailTitle != null) {
                PaperSizeScaleDetailTitle.Dispose ();
                PaperSizeScaleDetailTitle = null;
            }

            if (PaperSizeScalePopupButton != null) {
                PaperSizeScalePopupButton.Dispose ();
                PaperSizeScalePopupButton = null;
            }

            if (SettingNameLabel != null) {
                SettingNameLabel.Dispose ();
                SettingNameLabel = null;
            }
        }
    }
}
