using System.CodeDom.Compiler;

using Foundation;

namespace Elravo.UI.Mac.Views {
	[Register("NetworkSearchOptionSettingDialogViewController")]
	partial class NetworkSearchOptionSettingDialogViewController {
		[Outlet]
		AppKit.NSButton CancelButton { get; set; }


		[Outlet]
		AppKit.NSTextField Input1TextField { get; set; }


		[Outlet]
		AppKit.NSTextField Input2TextField { get; set; }


		[Outlet]
		AppKit.NSTextField Input3TextField { get; set; }


		[Outlet]
		AppKit.NSTextField Input4TextField { get; set; }


		[Outlet]
		AppKit.NSTextField MessageLabel { get; set; }


		[Outlet]
		AppKit.NSButton SearchButton { get; set; }

		
		void ReleaseDesignerOutlets ()
		{
			if (MessageLabel != null) {
				MessageLabel.Dispose ();
				MessageLabel = null;
			}

			if (Input1TextField != null) {
				Input1TextField.Dispose ();
				Input1TextField = null;
			}
			
			if (Input2TextField != null) {
				Input2TextField.Dispose ();
				Input2TextField = null;
			}
			
			if (Input3TextField != null) {
				Input3TextField.Dispose ();
				Input3TextField = null;
			}
			
			if (Input4TextField != null) {
				Input4TextField.Dispose ();
				Input4TextField = null;
			}
			
			if (CancelButton != null) {
				CancelButton.Dispose ();
				CancelButton = null;
			}
			
			if (SearchButton != null) {
				SearchButton.Dispose ();
				SearchButton = null;
			}
		}
	}
}
