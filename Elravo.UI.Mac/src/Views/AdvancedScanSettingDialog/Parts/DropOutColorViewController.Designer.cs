using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

[Register("DropOutColorViewController")]
partial class DropOutColorViewController
{
	// Outlets
	[Outlet] AppKit.NSButton DropOutColorCheckBox { get; set; }

	[Outlet] AppKit.NSTextField DropOutColorDescriptionLabel { get; set; }

	[Outlet] AppKit.NSButton DropOutColorSettingButton { get; set; }

	[Outlet] AppKit.NSImageView ExclusionIcon { get; set; }

	void ReleaseDesignerOutlets ()
	{
		if (DropOutColorCheckBox != null) {
			DropOutColorCheckBox.Dispose ();
			DropOutColorCheckBox = null;
		}

		if (DropOutColorDescriptionLabel != null) {
			DropOutColorDescriptionLabel.Dispose ();
			DropOutColorDescriptionLabel = null;
		}

		if (DropOutColorSettingButton != null) {
			DropOutColorSettingButton.Dispose ();
			DropOutColorSettingButton = null;
		}

		if (ExclusionIcon != null) {
			ExclusionIcon.Dispose ();
			ExclusionIcon = null;
		}
	}
}
