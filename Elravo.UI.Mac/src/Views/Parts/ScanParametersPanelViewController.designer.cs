// WARNING
//
// This file has been generated automatically by Visual Studio Mac to store outlets and
// actions made in the UI designer. If it is removed, they will be lost.
// Manual changes to this file may not be handled correctly.
//
using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register ("ScanParametersPanelViewController")]
	partial class ScanParametersPanelViewController
	{
		[Outlet]
		AppKit.NSButton AdvancedSettingButton { get; set; }

		[Outlet]
		AppKit.NSImageView IconImageView1 { get; set; }

		[Outlet]
		AppKit.NSImageView IconImageView2 { get; set; }

		[Outlet]
		AppKit.NSImageView IconImageView3 { get; set; }

		[Outlet]
		AppKit.NSImageView IconImageView4 { get; set; }

		[Outlet]
		AppKit.NSPopUpButton PresetPopupButton { get; set; }

		[Outlet]
		AppKit.NSStackView PresetStackView { get; set; }

		[Outlet]
		AppKit.NSTextField PresetTitleLabel { get; set; }

		[Outlet]
		AppKit.NSView PresetView { get; set; }

		[Outlet]
		AppKit.NSImageView ScanSetting1ExclusionIcon { get; set; }

		[Outlet]
		AppKit.NSPopUpButton ScanSetting1PopupButton { get; set; }

		[Outlet]
		AppKit.NSTextField ScanSetting1Title { get; set; }

		[Outlet]
		AppKit.NSImageView ScanSetting2ExclusionIcon { get; set; }

		[Outlet]
		AppKit.NSPopUpButton ScanSetting2PopupButton { get; set; }

		[Outlet]
		AppKit.NSTextField ScanSetting2Title { get; set; }

		[Outlet]
		AppKit.NSImageView ScanSetting3ExclusionIcon { get; set; }

		[Outlet]
		AppKit.NSPopUpButton ScanSetting3PopupButton { get; set; }

		[Outlet]
		AppKit.NSTextField ScanSetting3Title { get; set; }

		[Outlet]
		AppKit.NSImageView ScanSetting4ExclusionIcon { get; set; }

		[Outlet]
		AppKit.NSPopUpButton ScanSetting4PopupButton { get; set; }

		[Outlet]
		AppKit.NSTextField ScanSetting4Title { get; set; }

		[Outlet]
		AppKit.NSTextField ScanSettingTitle { get; set; }

		[Action ("Item1Selected:")]
		partial void Item1Selected (AppKit.NSPopUpButton sender);

		[Action ("Item2Selected:")]
		partial void Item2Selected (AppKit.NSPopUpButton sender);

		[Action ("Item3Selected:")]
		partial void Item3Selected (AppKit.NSPopUpButton sender);

		[Action ("Item4Selected:")]
		partial void Item4Selected (AppKit.NSPopUpButton sender);

		[Action ("PresetSelected:")]
		partial void PresetSelected (AppKit.NSPopUpButton sender);

		void ReleaseDesignerOutlets ()
		{
			if (AdvancedSettingButton != null) {
				AdvancedSettingButton.Dispose ();
				AdvancedSettingButton = null;
			}

			if (IconImageView1 != null) {
				IconImageView1.Dispose ();
				IconImageView1 = null;
			}

			if (IconImageView2 != null) {
				IconImageView2.Dispose ();
				IconImageView2 = null;
			}

			if (IconImageView3 != null) {
				IconImageView3.Dispose ();
				IconImageView3 = null;
			}

			if (IconImageView4 != null) {
				IconImageView4.Dispose ();
				IconImageView4 = null;
			}

			if (ScanSetting1ExclusionIcon != null) {
				ScanSetting1ExclusionIcon.Dispose ();
				ScanSetting1ExclusionIcon = null;
			}

			if (ScanSetting1PopupButton != null) {
				ScanSetting1PopupButton.Dispose ();
				ScanSetting1PopupButton = null;
			}

			if (ScanSetting1Title != null) {
				ScanSetting1Title.Dispose ();
				ScanSetting1Title = null;
			}

			if (ScanSetting2ExclusionIcon != null) {
				ScanSetting2ExclusionIcon.Dispose ();
				ScanSetting2ExclusionIcon = null;
			}

			if (ScanSetting2PopupButton != null) {
				ScanSetting2PopupButton.Dispose ();
				ScanSetting2PopupButton = null;
			}

			if (ScanSetting2Title != null) {
				ScanSetting2Title.Dispose ();
				ScanSetting2Title = null;
			}

			if (ScanSetting3ExclusionIcon != null) {
				ScanSetting3ExclusionIcon.Dispose ();
				ScanSetting3ExclusionIcon = null;
			}

			if (ScanSetting3PopupButton != null) {
				ScanSetting3PopupButton.Dispose ();
				ScanSetting3PopupButton = null;
			}

			if (ScanSetting3Title != null) {
				ScanSetting3Title.Dispose ();
				ScanSetting3Title = null;
			}

			if (ScanSetting4ExclusionIcon != null) {
				ScanSetting4ExclusionIcon.Dispose ();
				ScanSetting4ExclusionIcon = null;
			}

			if (ScanSetting4PopupButton != null) {
				ScanSetting4PopupButton.Dispose ();
				ScanSetting4PopupButton = null;
			}

			if (ScanSetting4Title != null) {
				ScanSetting4Title.Dispose ();
				ScanSetting4Title = null;
			}

			if (ScanSettingTitle != null) {
				ScanSettingTitle.Dispose ();
				ScanSettingTitle = null;
			}

			if (PresetStackView != null) {
				PresetStackView.Dispose ();
				PresetStackView = null;
			}

			if (PresetView != null) {
				PresetView.Dispose ();
				PresetView = null;
			}

			if (PresetTitleLabel != null) {
				PresetTitleLabel.Dispose ();
				PresetTitleLabel = null;
			}

			if (PresetPopupButton != null) {
				PresetPopupButton.Dispose ();
				PresetPopupButton = null;
			}
		}
	}
}
