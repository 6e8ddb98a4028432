using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	partial class LetterLegalMixViewController
	{
		[Outlet]
		AppKit.NSImageView ExclusionIcon { get; set; }

		[Outlet]
		AppKit.NSImageView LetterLegalFixedIcon { get; set; }

		[Outlet]
		AppKit.NSButton LetterLegalMixCheckButton { get; set; }

		[Outlet]
		AppKit.NSTextField LetterLegalMixDescription { get; set; }

		[Outlet]
		AppKit.NSBox LetterLegalMixFixedBox { get; set; }

		[Outlet]
		AppKit.NSTextField LetterLegalMixFixedParameter { get; set; }

		[Outlet]
		AppKit.NSTextField LetterLegalMixFixedTitle { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (ExclusionIcon != null) {
				ExclusionIcon.Dispose ();
				ExclusionIcon = null;
			}

			if (LetterLegalMixCheckButton != null) {
				LetterLegalMixCheckButton.Dispose ();
				LetterLegalMixCheckButton = null;
			}

			if (LetterLegalMixDescription != null) {
				LetterLegalMixDescription.Dispose ();
				LetterLegalMixDescription = null;
			}

			if (LetterLegalMixFixedTitle != null) {
				LetterLegalMixFixedTitle.Dispose ();
				LetterLegalMixFixedTitle = null;
			}

			if (LetterLegalMixFixedParameter != null) {
				LetterLegalMixFixedParameter.Dispose ();
				LetterLegalMixFixedParameter = null;
			}

			if (LetterLegalMixFixedBox != null) {
				LetterLegalMixFixedBox.Dispose ();
				LetterLegalMixFixedBox = null;
			}

			if (LetterLegalFixedIcon != null) {
				LetterLegalFixedIcon.Dispose ();
				LetterLegalFixedIcon = null;
			}
		}
	}
}
