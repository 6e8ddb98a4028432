using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

partial class MultiFeedDetectionViewController
{
	[Outlet]
	AppKit.NSImageView ExclusionIcon { get; set; }

	[Outlet]
	AppKit.NSButton MultiFeedCheckBox { get; set; }

	void ReleaseDesignerOutlets()
	{
		if (MultiFeedCheckBox != null)
		{
			MultiFeedCheckBox.Dispose();
			MultiFeedCheckBox = null;
		}

		if (ExclusionIcon != null)
		{
			ExclusionIcon.Dispose();
			ExclusionIcon = null;
		}
	}
}
