using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

partial class RemoveBleedThroughViewController
{
	[Outlet]
	AppKit.NSButton BackGroundRemoveCheckBox { get; set; }

	[Outlet]
	AppKit.NSButton BleedThroughRemoveCheckBox { get; set; }

	[Outlet]
	AppKit.NSButton BleedThroughRemoveSettingButton { get; set; }

	[Outlet]
	AppKit.NSImageView ExclusionIcon { get; set; }

	void ReleaseDesignerOutlets()
	{
		if (BackGroundRemoveCheckBox != null)
		{
			BackGroundRemoveCheckBox.Dispose();
			BackGroundRemoveCheckBox = null;
		}

		if (BleedThroughRemoveCheckBox != null)
		{
			BleedThroughRemoveCheckBox.Dispose();
			BleedThroughRemoveCheckBox = null;
		}

		if (BleedThroughRemoveSettingButton != null)
		{
			BleedThroughRemoveSettingButton.Dispose();
			BleedThroughRemoveSettingButton = null;
		}

		if (ExclusionIcon != null)
		{
			ExclusionIcon.Dispose();
			ExclusionIcon = null;
		}
	}
}
