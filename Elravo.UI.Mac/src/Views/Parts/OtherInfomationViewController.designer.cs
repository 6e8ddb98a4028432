#pragma warning disable CS1591

namespace Elravo.UI.Mac.Views.Parts
{
	partial class OtherInfomationViewController
	{
		[global::Foundation.Outlet]
		AppKit.NSButton ApplicationImprovementButton { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSButton ApplicationImprovementCheckbox { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSTextField ApplicationImprovementLabel { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSTextField ApplicationImprovementMessageLabel { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSView BorderLine { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSView BorderLine2 { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSButton LicenseButton { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSTextField LicenseLabel { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSView LicenseView { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSView UserLogView { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSButton VersionButton { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSTextField VersionLabel { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSView VersionView { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSLayoutConstraint VersionViewVerticalSpaceToViewTopConstraint { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (ApplicationImprovementButton != null) {
				ApplicationImprovementButton.Dispose ();
				ApplicationImprovementButton = null;
			}

			if (ApplicationImprovementCheckbox != null) {
				ApplicationImprovementCheckbox.Dispose ();
				ApplicationImprovementCheckbox = null;
			}

			if (ApplicationImprovementLabel != null) {
				ApplicationImprovementLabel.Dispose ();
				ApplicationImprovementLabel = null;
			}

			if (ApplicationImprovementMessageLabel != null) {
				ApplicationImprovementMessageLabel.Dispose ();
				ApplicationImprovementMessageLabel = null;
			}

			if (BorderLine != null) {
				BorderLine.Dispose ();
				BorderLine = null;
			}

			if (BorderLine2 != null) {
				BorderLine2.Dispose ();
				BorderLine2 = null;
			}

			if (LicenseButton != null) {
				LicenseButton.Dispose ();
				LicenseButton = null;
			}

			if (LicenseLabel != null) {
				LicenseLabel.Dispose ();
				LicenseLabel = null;
			}

			if (VersionButton != null) {
				VersionButton.Dispose ();
				VersionButton = null;
			}

			if (VersionLabel != null) {
				VersionLabel.Dispose ();
				VersionLabel = null;
			}

			if (UserLogView != null) {
				UserLogView.Dispose ();
				UserLogView = null;
			}

			if (VersionView != null) {
				VersionView.Dispose ();
				VersionView = null;
			}

			if (LicenseView != null) {
				LicenseView.Dispose ();
				LicenseView = null;
			}

			if (VersionViewVerticalSpaceToViewTopConstraint != null) {
				VersionViewVerticalSpaceToViewTopConstraint.Dispose ();
				VersionViewVerticalSpaceToViewTopConstraint = null;
			}
		}
	}
}
