using System.CodeDom.Compiler;

using Foundation;

namespace Elravo.UI.Mac.Views {
	[Register ("LicenseDialogViewController")]
	partial class LicenseDialogViewController {
		[Outlet]
		AppKit.NSButton CloseButton { get; set; }

		[Outlet]
		AppKit.NSTextField LicenseLabel { get; set; }

		[Outlet]
		AppKit.NSTextView LicenseTextView { get; set; }
		
		private void ReleaseDesignerOutlets() {
			if (CloseButton != null) {
				CloseButton.Dispose ();
				CloseButton = null;
			}

			if (LicenseLabel != null) {
				LicenseLabel.Dispose ();
				LicenseLabel = null;
			}

			if (LicenseTextView != null) {
				LicenseTextView.Dispose ();
				LicenseTextView = null;
			}
		}
	}
}
