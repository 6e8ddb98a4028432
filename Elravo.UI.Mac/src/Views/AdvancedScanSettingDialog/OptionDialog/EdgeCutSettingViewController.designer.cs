using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	[Register ("EdgeCutSettingViewController")]
	partial class EdgeCutSettingViewController
	{
		[Outlet]
		AppKit.NSTextField DownDescritpionLabel { get; set; }

		[Outlet]
		AppKit.NSStepper DownStepper { get; set; }

		[Outlet]
		AppKit.NSTextField DownUnitLabel { get; set; }

		[Outlet]
		AppKit.NSTextField DownValueTextField { get; set; }

		[Outlet]
		AppKit.NSTextField EdgeCutDescriptionLabel { get; set; }

		[Outlet]
		AppKit.NSImageView IconImageView1 { get; set; }

		[Outlet]
		AppKit.NSTextField LeftDescritpionLabel { get; set; }

		[Outlet]
		AppKit.NSStepper LeftStepper { get; set; }

		[Outlet]
		AppKit.NSTextField LeftUnitLabel { get; set; }

		[Outlet]
		AppKit.NSTextField LeftValueTextField { get; set; }

		[Outlet]
		AppKit.NSTextField RightDescritpionLabel { get; set; }

		[Outlet]
		AppKit.NSStepper RightStepper { get; set; }

		[Outlet]
		AppKit.NSTextField RightUnitLabel { get; set; }

		[Outlet]
		AppKit.NSTextField RightValueTextField { get; set; }

		[Outlet]
		AppKit.NSTextField UpDescritpionLabel { get; set; }

		[Outlet]
		AppKit.NSStepper UpStepper { get; set; }

		[Outlet]
		AppKit.NSTextField UpUnitLabel { get; set; }

		[Outlet]
		AppKit.NSTextField UpValueTextField { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (EdgeCutDescriptionLabel != null) {
				EdgeCutDescriptionLabel.Dispose ();
				EdgeCutDescriptionLabel = null;
			}

			if (DownDescritpionLabel != null) {
				DownDescritpionLabel.Dispose ();
				DownDescritpionLabel = null;
			}

			if (DownStepper != null) {
				DownStepper.Dispose ();
				DownStepper = null;
			}

			if (DownUnitLabel != null) {
				DownUnitLabel.Dispose ();
				DownUnitLabel = null;
			}

			if (DownValueTextField != null) {
				DownValueTextField.Dispose ();
				DownValueTextField = null;
			}

			if (IconImageView1 != null) {
				IconImageView1.Dispose ();
				IconImageView1 = null;
			}

			if (LeftDescritpionLabel != null) {
				LeftDescritpionLabel.Dispose ();
				LeftDescritpionLabel = null;
			}

			if (LeftStepper != null) {
				LeftStepper.Dispose ();
				LeftStepper = null;
			}

			if (LeftUnitLabel != null) {
				LeftUnitLabel.Dispose ();
				LeftUnitLabel = null;
			}

			if (LeftValueTextField != null) {
				LeftValueTextField.Dispose ();
				LeftValueTextField = null;
			}

			if (RightDescritpionLabel != null) {
				RightDescritpionLabel.Dispose ();
				RightDescritpionLabel = null;
			}

			if (RightStepper != null) {
				RightStepper.Dispose ();
				RightStepper = null;
			}

			if (RightUnitLabel != null) {
				RightUnitLabel.Dispose ();
				RightUnitLabel = null;
			}

			if (RightValueTextField != null) {
				RightValueTextField.Dispose ();
				RightValueTextField = null;
			}

			if (UpDescritpionLabel != null) {
				UpDescritpionLabel.Dispose ();
				UpDescritpionLabel = null;
			}

			if (UpStepper != null) {
				UpStepper.Dispose ();
				UpStepper = null;
			}

			if (UpUnitLabel != null) {
				UpUnitLabel.Dispose ();
				UpUnitLabel = null;
			}

			if (UpValueTextField != null) {
				UpValueTextField.Dispose ();
				UpValueTextField = null;
			}
		}
	}
}
