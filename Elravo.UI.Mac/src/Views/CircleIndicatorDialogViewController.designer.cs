using Foundation;

namespace Elravo.UI.Mac.Views
{
	[Register("CircleIndicatorDialogViewController")]
	partial class CircleIndicatorDialogViewController
	{
		[Outlet]
		AppKit.NSProgressIndicator CircleIndicator { get; set; }

		[Outlet]
		AppKit.NSTextField Messeage { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (CircleIndicator != null)
			{
				CircleIndicator.Dispose();
				CircleIndicator = null;
			}

			if (Messeage != null)
			{
				Messeage.Dispose();
				Messeage = null;
			}
		}
	}
}
