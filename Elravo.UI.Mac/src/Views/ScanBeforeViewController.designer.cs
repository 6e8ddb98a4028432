using Foundation;

namespace Elravo.UI.Mac.Views
{
	[Register("ScanBeforeViewController")]
	partial class ScanBeforeViewController
	{
		[Outlet]
		AppKit.NSView BorderLineView { get; set; }

		[Outlet]
		AppKit.NSView PHNavigationStackView { get; set; }

		[Outlet]
		AppKit.NSView PHScanSettingView { get; set; }

		[Outlet]
		AppKit.NSImageView ScanGuideImgeView { get; set; }

		[Outlet]
		AppKit.NSTextField ScanGuidePaperSetMessageLabel { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (PHNavigationStackView != null)
			{
				PHNavigationStackView.Dispose();
				PHNavigationStackView = null;
			}

			if (PHScanSettingView != null)
			{
				PHScanSettingView.Dispose();
				PHScanSettingView = null;
			}

			if (ScanGuideImgeView != null)
			{
				ScanGuideImgeView.Dispose();
				ScanGuideImgeView = null;
			}

			if (ScanGuidePaperSetMessageLabel != null)
			{
				ScanGuidePaperSetMessageLabel.Dispose();
				ScanGuidePaperSetMessageLabel = null;
			}

			if (BorderLineView != null)
			{
				BorderLineView.Dispose();
				BorderLineView = null;
			}
		}
	}
}
