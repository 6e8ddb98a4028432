using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

[Register("EdgeCutViewController")]
partial class EdgeCutViewController
{
	// Outlets
	[Outlet] AppKit.NSButton EdgeCutCheckBox { get; set; }

	[Outlet] AppKit.NSTextField EdgeCutDescriptionLabel { get; set; }

	[Outlet] AppKit.NSButton EdgeCutSettingButton { get; set; }

	[Outlet] AppKit.NSImageView ExclusionIcon { get; set; }

	void ReleaseDesignerOutlets ()
	{
		if (ExclusionIcon != null)
		{
			ExclusionIcon.Dispose ();
			ExclusionIcon = null;
		}

		if (EdgeCutCheckBox != null) {
			EdgeCutCheckBox.Dispose ();
			EdgeCutCheckBox = null;
		}

		if (EdgeCutDescriptionLabel != null) {
			EdgeCutDescriptionLabel.Dispose ();
			EdgeCutDescriptionLabel = null;
		}

		if (EdgeCutSettingButton != null) {
			EdgeCutSettingButton.Dispose ();
			EdgeCutSettingButton = null;
		}
	}
}
