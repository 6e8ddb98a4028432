using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	partial class FillEdgeViewController
	{
		[Outlet]
		AppKit.NSImageView ExclusionIcon { get; set; }

		[Outlet]
		AppKit.NSButton FillEdge { get; set; }

		[Outlet]
		AppKit.NSTextField FillEdgeDescriptionLabel { get; set; }

		[Outlet]
		AppKit.NSButton FillEdgeSettingButton { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (FillEdge != null) {
				FillEdge.Dispose ();
				FillEdge = null;
			}

			if (FillEdgeDescriptionLabel != null) {
				FillEdgeDescriptionLabel.Dispose ();
				FillEdgeDescriptionLabel = null;
			}

			if (FillEdgeSettingButton != null) {
				FillEdgeSettingButton.Dispose ();
				FillEdgeSettingButton = null;
			}

			if (ExclusionIcon != null) {
				ExclusionIcon.Dispose ();
				ExclusionIcon = null;
			}
		}
	}
}
