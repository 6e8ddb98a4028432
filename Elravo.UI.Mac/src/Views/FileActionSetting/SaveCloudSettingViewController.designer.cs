using Foundation;
using System;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
	[Register ("SaveCloudSettingViewController")]
	partial class SaveCloudSettingViewController
	{
		[Outlet]
		AppKit.NSTextField CloudServiceNameLabel { get; set; }

		[Outlet]
		AppKit.NSTableView CloudServiceTableView { get; set; }

		[Outlet]
		AppKit.NSTextField FileNameErrorLabel { get; set; }

		[Outlet]
		AppKit.NSTextField FileNameExampleLabel { get; set; }

		[Outlet]
		AppKit.NSTextField FileNameExampleValueLabel { get; set; }

		[Outlet]
		AppKit.NSTextField FileNameGudanceLabel { get; set; }

		[Outlet]
		AppKit.NSTextField FileNameLabel { get; set; }

		[Outlet]
		AppKit.NSTextField FileTypeLabel { get; set; }

		[Outlet]
		AppKit.NSPopUpButton FileTypePopUpButton { get; set; }

		[Outlet]
		AppKit.NSButton FileTypeSettingButton { get; set; }

		[Outlet]
		AppKit.NSTextField FileTypeSettingDescriptionLabel { get; set; }

		[Outlet]
		AppKit.NSTextField InputFileNameTextField { get; set; }

		[Outlet]
		AppKit.NSButton ShouldCloudServiceOpenCheckBox { get; set; }

		[Action ("FileTypePopUpButtonAction:")]
		partial void FileTypePopUpButtonAction (AppKit.NSPopUpButton sender);

		void ReleaseDesignerOutlets ()
		{
			if (CloudServiceNameLabel != null) {
				CloudServiceNameLabel.Dispose ();
				CloudServiceNameLabel = null;
			}

			if (CloudServiceTableView != null) {
				CloudServiceTableView.Dispose ();
				CloudServiceTableView = null;
			}

			if (FileNameErrorLabel != null) {
				FileNameErrorLabel.Dispose ();
				FileNameErrorLabel = null;
			}

			if (FileNameExampleLabel != null) {
				FileNameExampleLabel.Dispose ();
				FileNameExampleLabel = null;
			}

			if (FileNameExampleValueLabel != null) {
				FileNameExampleValueLabel.Dispose ();
				FileNameExampleValueLabel = null;
			}

			if (FileNameGudanceLabel != null) {
				FileNameGudanceLabel.Dispose ();
				FileNameGudanceLabel = null;
			}

			if (FileNameLabel != null) {
				FileNameLabel.Dispose ();
				FileNameLabel = null;
			}

			if (FileTypeLabel != null) {
				FileTypeLabel.Dispose ();
				FileTypeLabel = null;
			}

			if (FileTypePopUpButton != null) {
				FileTypePopUpButton.Dispose ();
				FileTypePopUpButton = null;
			}

			if (FileTypeSettingButton != null) {
				FileTypeSettingButton.Dispose ();
				FileTypeSettingButton = null;
			}

			if (FileTypeSettingDescriptionLabel != null) {
				FileTypeSettingDescriptionLabel.Dispose ();
				FileTypeSettingDescriptionLabel = null;
			}

			if (InputFileNameTextField != null) {
				InputFileNameTextField.Dispose ();
				InputFileNameTextField = null;
			}

			if (ShouldCloudServiceOpenCheckBox != null) {
				ShouldCloudServiceOpenCheckBox.Dispose ();
				ShouldCloudServiceOpenCheckBox = null;
			}
		}
	}
}
