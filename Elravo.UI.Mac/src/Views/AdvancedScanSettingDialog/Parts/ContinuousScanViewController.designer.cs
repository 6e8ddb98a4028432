using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	[Register ("ContinuousScanViewController")]
	partial class ContinuousScanViewController
	{
		[Outlet]
		AppKit.NSButton ContinuousScanCheckBox { get; set; }

		[Outlet]
		AppKit.NSTextField ContinuousScanLabel { get; set; }

		[Outlet]
		AppKit.NSImageView ExclusionIcon { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (ContinuousScanCheckBox != null) {
				ContinuousScanCheckBox.Dispose ();
				ContinuousScanCheckBox = null;
			}

			if (ContinuousScanLabel != null) {
				ContinuousScanLabel.Dispose ();
				ContinuousScanLabel = null;
			}

			if (ExclusionIcon != null) {
				ExclusionIcon.Dispose ();
				ExclusionIcon = null;
			}
		}
	}
}
