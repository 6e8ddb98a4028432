// WARNING
//
// This file has been generated automatically by Visual Studio from the outlets and
// actions declared in your storyboard file.
// Manual changes to this file will not be maintained.
//
using Foundation;
using System;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views
{
	partial class ScanSaveDialogViewController
	{
		[Outlet]
		AppKit.NSButton CancelButton { get; set; }

		[Outlet]
		AppKit.NSButton DefaultButton { get; set; }

		[Outlet]
		AppKit.NSStackView SaveActionSettingStackView { get; set; }

		[Outlet]
		AppKit.NSButton SaveButton { get; set; }

		[Action ("PushSaveButton:")]
		partial void PushSaveButton (Foundation.NSObject sender);
		
		void ReleaseDesignerOutlets ()
		{
			if (SaveActionSettingStackView != null) {
				SaveActionSettingStackView.Dispose ();
				SaveActionSettingStackView = null;
			}

			if (CancelButton != null) {
				CancelButton.Dispose ();
				CancelButton = null;
			}

			if (DefaultButton != null) {
				DefaultButton.Dispose ();
				DefaultButton = null;
			}

			if (SaveButton != null) {
				SaveButton.Dispose ();
				SaveButton = null;
			}
		}
	}
}
