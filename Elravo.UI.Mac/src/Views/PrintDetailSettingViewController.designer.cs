namespace Elravo.UI.Mac.Views
{
	[Foundation.Register ("PrintDetailSettingViewController")]
	partial class PrintDetailSettingViewController
	{
		[Foundation.Action ("Item1Selected:")]
		partial void Item1Selected (AppKit.NSPopUpButton sender);

		[Foundation.Action ("Item2Selected:")]
		partial void Item2Selected (AppKit.NSPopUpButton sender);

		[Foundation.Action ("Item3Selected:")]
		partial void Item3Selected (AppKit.NSPopUpButton sender);

		[Foundation.Action ("Item4Selected:")]
		partial void Item4Selected (AppKit.NSPopUpButton sender);

		[Foundation.Action ("Item5Selected:")]
		partial void Item5Selected (AppKit.NSPopUpButton sender);

		[Foundation.Action ("Item6Selected:")]
		partial void Item6Selected (AppKit.NSPopUpButton sender);

		[Foundation.Action ("Item7Selected:")]
		partial void Item7Selected (AppKit.NSPopUpButton sender);

		[Foundation.Outlet]
		AppKit.NSButton CancelButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSStepper CopyStepper { get; set; }

		[Foundation.Outlet]
		Elravo.UI.Mac.Views.Custom.IntegerOnlyTextField CopyTextField { get; set; }

		[Foundation.Outlet]
		AppKit.NSTextField CopyTitleTextField { get; set; }

		[Foundation.Outlet]
		AppKit.NSButton OKButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSStackView PopUpButtonStackView { get; set; }

		[Foundation.Outlet]
		AppKit.NSPopUpButton PrintSetting1PopupButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSTextField PrintSetting1TitleTextField { get; set; }

		[Foundation.Outlet]
		AppKit.NSPopUpButton PrintSetting2PopupButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSTextField PrintSetting2TitleTextField { get; set; }

		[Foundation.Outlet]
		AppKit.NSPopUpButton PrintSetting3PopupButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSTextField PrintSetting3TitleTextField { get; set; }

		[Foundation.Outlet]
		AppKit.NSPopUpButton PrintSetting4PopupButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSTextField PrintSetting4TitleTextField { get; set; }

		[Foundation.Outlet]
		AppKit.NSPopUpButton PrintSetting5PopupButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSTextField PrintSetting5TitleTextField { get; set; }

		[Foundation.Outlet]
		AppKit.NSPopUpButton PrintSetting6PopupButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSTextField PrintSetting6TitleTextField { get; set; }

		[Foundation.Outlet]
		AppKit.NSPopUpButton PrintSetting7PopupButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSTextField PrintSetting7TitleTextField { get; set; }

		[Foundation.Outlet]
		AppKit.NSButton ResetButton { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (CancelButton != null) {
				CancelButton.Dispose ();
				CancelButton = null;
			}

			if (CopyStepper != null) {
				CopyStepper.Dispose ();
				CopyStepper = null;
			}

			if (CopyTextField != null) {
				CopyTextField.Dispose ();
				CopyTextField = null;
			}

			if (CopyTitleTextField != null) {
				CopyTitleTextField.Dispose ();
				CopyTitleTextField = null;
			}

			if (OKButton != null) {
				OKButton.Dispose ();
				OKButton = null;
			}

			if (PopUpButtonStackView != null) {
				PopUpButtonStackView.Dispose ();
				PopUpButtonStackView = null;
			}

			if (PrintSetting1PopupButton != null) {
				PrintSetting1PopupButton.Dispose ();
				PrintSetting1PopupButton = null;
			}

			if (PrintSetting1TitleTextField != null) {
				PrintSetting1TitleTextField.Dispose ();
				PrintSetting1TitleTextField = null;
			}

			if (PrintSetting2PopupButton != null) {
				PrintSetting2PopupButton.Dispose ();
				PrintSetting2PopupButton = null;
			}

			if (PrintSetting2TitleTextField != null) {
				PrintSetting2TitleTextField.Dispose ();
				PrintSetting2TitleTextField = null;
			}

			if (PrintSetting3PopupButton != null) {
				PrintSetting3PopupButton.Dispose ();
				PrintSetting3PopupButton = null;
			}

			if (PrintSetting3TitleTextField != null) {
				PrintSetting3TitleTextField.Dispose ();
				PrintSetting3TitleTextField = null;
			}

			if (PrintSetting4PopupButton != null) {
				PrintSetting4PopupButton.Dispose ();
				PrintSetting4PopupButton = null;
			}

			if (PrintSetting4TitleTextField != null) {
				PrintSetting4TitleTextField.Dispose ();
				PrintSetting4TitleTextField = null;
			}

			if (PrintSetting5PopupButton != null) {
				PrintSetting5PopupButton.Dispose ();
				PrintSetting5PopupButton = null;
			}

			if (PrintSetting5TitleTextField != null) {
				PrintSetting5TitleTextField.Dispose ();
				PrintSetting5TitleTextField = null;
			}

			if (PrintSetting6PopupButton != null) {
				PrintSetting6PopupButton.Dispose ();
				PrintSetting6PopupButton = null;
			}

			if (PrintSetting6TitleTextField != null) {
				PrintSetting6TitleTextField.Dispose ();
				PrintSetting6TitleTextField = null;
			}

			if (PrintSetting7PopupButton != null) {
				PrintSetting7PopupButton.Dispose ();
				PrintSetting7PopupButton = null;
			}

			if (PrintSetting7TitleTextField != null) {
				PrintSetting7TitleTextField.Dispose ();
				PrintSetting7TitleTextField = null;
			}

			if (ResetButton != null) {
				ResetButton.Dispose ();
				ResetButton = null;
			}
		}
	}
}
