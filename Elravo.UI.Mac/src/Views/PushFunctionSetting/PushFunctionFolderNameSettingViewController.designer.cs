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
	partial class PushFunctionFolderNameSettingViewController
	{
		[Outlet]
		AppKit.NSButton CancelButton { get; set; }

		[Outlet]
		AppKit.NSImageView DirectoryImageView { get; set; }

		[Outlet]
		AppKit.NSTextField MessageTextField { get; set; }

		[Outlet]
		AppKit.NSButton NextButton { get; set; }

		[Outlet]
		AppKit.NSTextField SavePathTextField { get; set; }

		[Outlet]
		AppKit.NSTextField SavePathTitleTextField { get; set; }

		[Outlet]
		AppKit.NSButton SelectFolderButton { get; set; }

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

			if (SavePathTitleTextField != null) {
				SavePathTitleTextField.Dispose ();
				SavePathTitleTextField = null;
			}

			if (DirectoryImageView != null) {
				DirectoryImageView.Dispose ();
				DirectoryImageView = null;
			}

			if (SavePathTextField != null) {
				SavePathTextField.Dispose ();
				SavePathTextField = null;
			}

			if (SelectFolderButton != null) {
				SelectFolderButton.Dispose ();
				SelectFolderButton = null;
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
