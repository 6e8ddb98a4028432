using System.CodeDom.Compiler;
using AppKit;
using CoreGraphics;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
	[GeneratedCode ("iOS Designer", "1.0")]
	partial class ScanKeySettingManagementViewController
	{
		[Outlet]
		AppKit.NSBox BoxView { get; set; }


		[Outlet]
		AppKit.NSView PHCurrentView { get; set; }


		[Outlet]
		AppKit.NSView PHEmptyView { get; set; }


		[Outlet]
		AppKit.NSView PHOtherView { get; set; }


		void ReleaseDesignerOutlets ()
		{
			if (BoxView != null) {
				BoxView.Dispose ();
				BoxView = null;
			}

			if (PHCurrentView != null) {
				PHCurrentView.Dispose ();
				PHCurrentView = null;
			}

			if (PHOtherView != null) {
				PHOtherView.Dispose ();
				PHOtherView = null;
			}

			if (PHEmptyView != null) {
				PHEmptyView.Dispose ();
				PHEmptyView = null;
			}
		}
	}
}
