using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

[Register("DetectPageEndViewController")]
partial class DetectPageEndViewController
{
	// Outlets
	[Outlet] AppKit.NSButton DetectPageEndCheckBox { get; set; }

	[Outlet] AppKit.NSTextField DetectPageEndDescriptionLabel { get; set; }

	[Outlet] AppKit.NSImageView ExclusionIcon { get; set; }

	void ReleaseDesignerOutlets ()
	{
		if (DetectPageEndCheckBox != null) {
			DetectPageEndCheckBox.Dispose ();
			DetectPageEndCheckBox = null;
		}

		if (DetectPageEndDescriptionLabel != null) {
			DetectPageEndDescriptionLabel.Dispose ();
			DetectPageEndDescriptionLabel = null;
		}

		if (ExclusionIcon != null) {
			ExclusionIcon.Dispose ();
			ExclusionIcon = null;
		}
	}
}
