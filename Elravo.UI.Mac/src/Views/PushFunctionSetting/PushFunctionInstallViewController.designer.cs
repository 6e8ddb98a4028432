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
	partial class PushFunctionInstallViewController
	{
		[Outlet]
		AppKit.NSButton CancelButton { get; set; }

		[Outlet]
		AppKit.NSImageView ImageView { get; set; }

		[Outlet]
		AppKit.NSTextField MessageTextField { get; set; }

		[Outlet]
		AppKit.NSButton NextButton { get; set; }

		[Outlet]
		AppKit.NSButton OpenWebsiteButton { get; set; }

		[Outlet]
		AppKit.NSTextField TitleTextField { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (TitleTextField != null) {
				TitleTextField.Dispose ();
				TitleTextField = null;
			}

			if (ImageView != null) {
				ImageView.Dispose ();
				ImageView = null;
			}

			if (MessageTextField != null) {
				MessageTextField.Dispose ();
				MessageTextField = null;
			}

			if (OpenWebsiteButton != null) {
				OpenWebsiteButton.Dispose ();
				OpenWebsiteButton = null;
			}

			if (NextButton != null) {
				NextButton.Dispose ();
				NextButton = null;
			}

			if (CancelButton != null) {
				CancelButton.Dispose ();
				CancelButton = null;
			}
		}
	}
}
