using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

partial class MoireRemovalViewController
{
	[Outlet]
	AppKit.NSImageView ExclusionIcon { get; set; }

	[Outlet]
	AppKit.NSButton MoireRemovelCheckBox { get; set; }

	void ReleaseDesignerOutlets()
	{
		if (ExclusionIcon != null)
		{
			ExclusionIcon.Dispose();
			ExclusionIcon = null;
		}

		if (MoireRemovelCheckBox != null)
		{
			MoireRemovelCheckBox.Dispose();
			MoireRemovelCheckBox = null;
		}
	}
}
