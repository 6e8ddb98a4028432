using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    partial class EdgeFillSettingViewController
    {
        [Outlet]
        AppKit.NSTextField AmountDescriptionLabel { get; set; }

        [Outlet]
        AppKit.NSButton BlackRadioButton { get; set; }

        [Outlet]
        AppKit.NSTextField ColorDescriptionLabel { get; set; }

        [Outlet]
        AppKit.NSTextField DownDescritpionLabel { get; set; }

        [Outlet]
        AppKit.NSStepper DownStepper { get; set; }

        [Outlet]
        AppKit.NSTextField DownUnitLabel { get; set; }

        [Outlet]
        AppKit.NSTextField DownValueTextField { get; set; }

        [Outlet]
        AppKit.NSImageView IconImageView1 { get; set; }

        [Outlet]
        AppKit.NSTextField LeftDescritpionLabel { get; set; }

        [Outlet]
        AppKit.NSTextField LeftUnitLabel { get; set; }

        [Outlet]
        AppKit.NSStepper LeftStepper { get; set; }

        [Outlet]
        AppKit.NSTextField LeftValueTextField { get; set; }

        [Outlet]
        AppKit.NSTextField RightDescritpionLabel { get; set; }

        [Outlet]
        AppKit.NSTextField RightUnitLabel { get; set; }

        [Outlet]
        AppKit.NSStepper RightStepper { get; set; }

        [Outlet]
        AppKit.NSTextField RightValueTextField { get; set; }

        [Outlet]
        AppKit.NSTextField UpDescritpionLabel { get; set; }

        [Outlet]
        AppKit.NSStepper UpStepper { get; set; }

        [Outlet]
        AppKit.NSTextField UpUnitLabel { get; set; }

        [Outlet]
        AppKit.NSTextField UpValueTextField { get; set; }

        [Outlet]
        AppKit.NSButton WhiteRadioButton { get; set; }

        [Action ("BlackRadioButtonAction:")]
        partial void BlackRadioButtonAction (AppKit.NSButton sender);

        [Action ("DownStepperAction:")]
        partial void DownStepperAction (AppKit.NSStepper sender);

        [Action ("LeftStepperAction:")]
        partial void LeftStepperAction (AppKit.NSStepper sender);

        [Action ("RightStepperAction:")]
        partial void RightStepperAction (AppKit.NSStepper sender);

        [Action ("UpStepperAction:")]
        partial void UpStepperAction (AppKit.NSStepper sender);

        [Action ("WhiteRadioButtonAction:")]
        partial void WhiteRadioButtonAction (AppKit.NSButton sender);

        void ReleaseDesignerOutlets ()
        {
            if (AmountDescriptionLabel != null) {
                AmountDescriptionLabel.Dispose ();
                AmountDescriptionLabel = null;
            }

            if (BlackRadioButton != null) {
                BlackRadioButton.Dispose ();
                BlackRadioButton = null;
            }

            if (ColorDescriptionLabel != null) {
                ColorDescriptionLabel.Dispose ();
                ColorDescriptionLabel = null;
            }

            if (DownDescritpionLabel != null) {
                DownDescritpionLabel.Dispose ();
                DownDescritpionLabel = null;
            }

            if (DownStepper != null) {
                DownStepper.Dispose ();
                DownStepper = null;
            }

            if (DownUnitLabel != null) {
                DownUnitLabel.Dispose ();
                DownUnitLabel = null;
            }

            if (DownValueTextField != null) {
                DownValueTextField.Dispose ();
                DownValueTextField = null;
            }

            if (IconImageView1 != null) {
                IconImageView1.Dispose ();
                IconImageView1 = null;
            }

            if (LeftDescritpionLabel != null) {
                LeftDescritpionLabel.Dispose ();
                LeftDescritpionLabel = null;
            }

            if (LeftUnitLabel != null) {
                LeftUnitLabel.Dispose ();
                LeftUnitLabel = null;
            }

            if (LeftStepper != null) {
                LeftStepper.Dispose ();
                LeftStepper = null;
            }

            if (LeftValueTextField != null) {
                LeftValueTextField.Dispose ();
                LeftValueTextField = null;
            }

            if (RightDescritpionLabel != null) {
                RightDescritpionLabel.Dispose ();
                RightDescritpionLabel = null;
            }

            if (RightUnitLabel != null) {
                RightUnitLabel.Dispose ();
                RightUnitLabel = null;
            }

            if (RightStepper != null) {
                RightStepper.Dispose ();
                RightStepper = null;
            }

            if (RightValueTextField != null) {
                RightValueTextField.Dispose ();
                RightValueTextField = null;
            }

            if (UpDescritpionLabel != null) {
                UpDescritpionLabel.Dispose ();
                UpDescritpionLabel = null;
            }

            if (UpStepper != null) {
                UpStepper.Dispose ();
                UpStepper = null;
            }

            if (UpUnitLabel != null) {
                UpUnitLabel.Dispose ();
                UpUnitLabel = null;
            }

            if (UpValueTextField != null) {
                UpValueTextField.Dispose ();
                UpValueTextField = null;
            }

            if (WhiteRadioButton != null) {
                WhiteRadioButton.Dispose ();
                WhiteRadioButton = null;
            }
        }
    }
}
