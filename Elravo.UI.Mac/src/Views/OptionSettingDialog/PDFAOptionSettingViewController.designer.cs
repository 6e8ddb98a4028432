using System;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Custom;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
	partial class PDFAOptionSettingViewController
	{
		[Outlet]
		AppKit.NSButton DocumentsCountSpecifiedRadioButton { get; set; }

		[Outlet]
		Elravo.UI.Mac.Views.Custom.DisableableTextField DocumentSplitFileUnitLabel { get; set; }

		[Outlet]
		AppKit.NSStepper DocumentSplitStepper { get; set; }

		[Outlet]
		Elravo.UI.Mac.Views.Custom.IntegerOnlyTextField DocumentSplitTextField { get; set; }

		[Outlet]
		AppKit.NSTextField FileSizeHighLabel { get; set; }

		[Outlet]
		AppKit.NSTextField FileSizeLabel { get; set; }

		[Outlet]
		AppKit.NSTextField FileSizeLowLabel { get; set; }

		[Outlet]
		AppKit.NSSlider FileSizeSlider { get; set; }

		[Outlet]
		AppKit.NSButton PagesCountSpecifiedRadioButton { get; set; }

		[Outlet]
		AppKit.NSButton PageSplitCheckBox { get; set; }

		[Outlet]
		Elravo.UI.Mac.Views.Custom.DisableableTextField PageSplitPageUnitLabel { get; set; }

		[Outlet]
		AppKit.NSStepper PageSplitStepper { get; set; }

		[Outlet]
		Elravo.UI.Mac.Views.Custom.IntegerOnlyTextField PageSplitTextField { get; set; }

		[Action ("FirstRadioButtonSelected:")]
		partial void FirstRadioButtonSelected (Foundation.NSObject sender);

		[Action ("SecondRadioButtonSelected:")]
		partial void SecondRadioButtonSelected (Foundation.NSObject sender);
		
		void ReleaseDesignerOutlets ()
		{
			if (DocumentSplitFileUnitLabel != null) {
				DocumentSplitFileUnitLabel.Dispose ();
				DocumentSplitFileUnitLabel = null;
			}

			if (DocumentSplitStepper != null) {
				DocumentSplitStepper.Dispose ();
				DocumentSplitStepper = null;
			}

			if (DocumentSplitTextField != null) {
				DocumentSplitTextField.Dispose ();
				DocumentSplitTextField = null;
			}

			if (FileSizeHighLabel != null) {
				FileSizeHighLabel.Dispose ();
				FileSizeHighLabel = null;
			}

			if (FileSizeLabel != null) {
				FileSizeLabel.Dispose ();
				FileSizeLabel = null;
			}

			if (FileSizeLowLabel != null) {
				FileSizeLowLabel.Dispose ();
				FileSizeLowLabel = null;
			}

			if (FileSizeSlider != null) {
				FileSizeSlider.Dispose ();
				FileSizeSlider = null;
			}

			if (PageSplitCheckBox != null) {
				PageSplitCheckBox.Dispose ();
				PageSplitCheckBox = null;
			}

			if (PageSplitPageUnitLabel != null) {
				PageSplitPageUnitLabel.Dispose ();
				PageSplitPageUnitLabel = null;
			}

			if (PageSplitStepper != null) {
				PageSplitStepper.Dispose ();
				PageSplitStepper = null;
			}

			if (PageSplitTextField != null) {
				PageSplitTextField.Dispose ();
				PageSplitTextField = null;
			}

			if (PagesCountSpecifiedRadioButton != null) {
				PagesCountSpecifiedRadioButton.Dispose ();
				PagesCountSpecifiedRadioButton = null;
			}

			if (DocumentsCountSpecifiedRadioButton != null) {
				DocumentsCountSpecifiedRadioButton.Dispose ();
				DocumentsCountSpecifiedRadioButton = null;
			}
		}
	}
}
