using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

partial class MoireFilterViewController
{
	[Outlet]
	AppKit.NSImageView ExclusionIcon { get; set; }

	[Outlet]
	AppKit.NSButton MoireFilterCheckBox { get; set; }

	[Outlet]
	AppKit.NSButton MoireFilterLevelSettingButton { get; set; }

	void ReleaseDesignerOutlets()
	{
		if (ExclusionIcon != null)
		{
			ExclusionIcon.Dispose();
			ExclusionIcon = null;
		}

		if (MoireFilterCheckBox != null)
		{
			MoireFilterCheckBox.Dispose();
			MoireFilterCheckBox = null;
		}

		if (MoireFilterLevelSettingButton != null)
		{
			MoireFilterLevelSettingButton.Dispose();
			MoireFilterLevelSettingButton = null;
		}
	}
}
