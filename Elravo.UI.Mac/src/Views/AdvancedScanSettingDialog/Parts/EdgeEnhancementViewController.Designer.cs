using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

[Register("EdgeEnhancementViewController")]
partial class EdgeEnhancementViewController
{
	// Outlets
	[Outlet] AppKit.NSButton EdgeEnhancementCheckBox { get; set; }

	[Outlet] AppKit.NSTextField EdgeEnhancementDescriptionLabel { get; set; }

	[Outlet] AppKit.NSButton EdgeEnhancementSettingButton { get; set; }

	[Outlet] AppKit.NSImageView ExclusionIcon { get; set; }

	void ReleaseDesignerOutlets ()
	{
		if (EdgeEnhancementCheckBox != null) {
			EdgeEnhancementCheckBox.Dispose ();
			EdgeEnhancementCheckBox = null;
		}

		if (EdgeEnhancementDescriptionLabel != null) {
			EdgeEnhancementDescriptionLabel.Dispose ();
			EdgeEnhancementDescriptionLabel = null;
		}

		if (EdgeEnhancementSettingButton != null) {
			EdgeEnhancementSettingButton.Dispose ();
			EdgeEnhancementSettingButton = null;
		}

		if (ExclusionIcon != null) {
			ExclusionIcon.Dispose ();
			ExclusionIcon = null;
		}
	}
}
