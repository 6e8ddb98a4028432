// WARNING
//
// This file has been generated automatically by Visual Studio Code to store outlets and
// actions made in the Xcode designer. If it is removed, they will be lost.
// Manual changes to this file may not be handled correctly.
//
using AppKit;
using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
	partial class PushFunctionPcNameSettingViewController
	{
		[Outlet]
		AppKit.NSButton CancelButton { get; set; }

		[Outlet]
		AppKit.NSButton ChangeDisplayPcNameCheckBox { get; set; }

		[Outlet]
		AppKit.NSTextField DisplayPcNameEditBox { get; set; }

		[Outlet]
		AppKit.NSTextField DisplayPcNameMessageTextField { get; set; }

		[Outlet]
		AppKit.NSTextField DisplayPcNameTitleTextField { get; set; }

		[Outlet]
		AppKit.NSTextField MessageTextField { get; set; }

		[Outlet]
		AppKit.NSButton NextButton { get; set; }

		[Outlet]
		AppKit.NSTextField TitleTextField { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (TitleTextField != null) {
				TitleTextField.Dispose ();
				TitleTextField = null;
			}

			if (MessageTextField != null) {
				MessageTextField.Dispose ();
				MessageTextField = null;
			}

			if (ChangeDisplayPcNameCheckBox != null) {
				ChangeDisplayPcNameCheckBox.Dispose ();
				ChangeDisplayPcNameCheckBox = null;
			}

			if (DisplayPcNameTitleTextField != null) {
				DisplayPcNameTitleTextField.Dispose ();
				DisplayPcNameTitleTextField = null;
			}

			if (DisplayPcNameEditBox != null) {
				DisplayPcNameEditBox.Dispose ();
				DisplayPcNameEditBox = null;
			}

			if (DisplayPcNameMessageTextField != null) {
				DisplayPcNameMessageTextField.Dispose ();
				DisplayPcNameMessageTextField = null;
			}

			if (CancelButton != null) {
				CancelButton.Dispose ();
				CancelButton = null;
			}

			if (NextButton != null) {
				NextButton.Dispose ();
				NextButton = null;
			}
		}
	}
}
