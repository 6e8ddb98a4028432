// WARNING
//
// This file has been generated automatically by Xamarin Studio Business to
// store outlets and actions made in the UI designer. If it is removed, they
// will be lost. Manual changes to this file may not be handled correctly.
//
using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
    partial class EmailActionSettingViewController
    {
        [Outlet]
        AppKit.NSTextField BaseFileNameExampleLabel { get; set; }

        [Outlet]
        AppKit.NSTextField FileNameErrorMessageLabel { get; set; }

        [Outlet]
        AppKit.NSTextField FileNameExampleLabel { get; set; }

        [Outlet]
        AppKit.NSTextField FileNameGuidanceLabel { get; set; }

        [Outlet]
        AppKit.NSTextField FileNameLabel { get; set; }

        [Outlet]
        AppKit.NSTextField FileNameTextField { get; set; }

        [Outlet]
        AppKit.NSTextField FileTypeLabel { get; set; }

        [Outlet]
        AppKit.NSTextField FileTypeMessageLabel { get; set; }

        [Outlet]
        AppKit.NSPopUpButton FileTypePopUp { get; set; }

        [Outlet]
        AppKit.NSButton OptionButton { get; set; }

        [Outlet]
        AppKit.NSTextField SelectAppLabel { get; set; }

        [Outlet]
        AppKit.NSPopUpButton SelectAppPopUp { get; set; }

        [Action ("ChangeEmailApp:")]
        partial void ChangeEmailApp (Foundation.NSObject sender);

        [Action ("ChangeFileType:")]
        partial void ChangeFileType (Foundation.NSObject sender);
        
        void ReleaseDesignerOutlets ()
        {
            if (BaseFileNameExampleLabel != null) {
                BaseFileNameExampleLabel.Dispose ();
                BaseFileNameExampleLabel = null;
            }

            if (FileNameErrorMessageLabel != null) {
                FileNameErrorMessageLabel.Dispose ();
                FileNameErrorMessageLabel = null;
            }

            if (FileNameExampleLabel != null) {
                FileNameExampleLabel.Dispose ();
                FileNameExampleLabel = null;
            }

            if (FileNameGuidanceLabel != null) {
                FileNameGuidanceLabel.Dispose ();
                FileNameGuidanceLabel = null;
            }

            if (FileNameLabel != null) {
                FileNameLabel.Dispose ();
                FileNameLabel = null;
            }

            if (FileNameTextField != null) {
                FileNameTextField.Dispose ();
                FileNameTextField = null;
            }

            if (FileTypeLabel != null) {
                FileTypeLabel.Dispose ();
                FileTypeLabel = null;
            }

            if (FileTypeMessageLabel != null) {
                FileTypeMessageLabel.Dispose ();
                FileTypeMessageLabel = null;
            }

            if (FileTypePopUp != null) {
                FileTypePopUp.Dispose ();
                FileTypePopUp = null;
            }

            if (OptionButton != null) {
                OptionButton.Dispose ();
                OptionButton = null;
            }

            if (SelectAppLabel != null) {
                SelectAppLabel.Dispose ();
                SelectAppLabel = null;
            }

            if (SelectAppPopUp != null) {
                SelectAppPopUp.Dispose ();
                SelectAppPopUp = null;
            }
        }
    }
}
