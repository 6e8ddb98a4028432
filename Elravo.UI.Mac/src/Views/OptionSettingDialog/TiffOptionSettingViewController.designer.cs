using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Custom;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    public partial class TiffOptionSettingViewController
    {
        [Outlet]
        private NSButton CompressImageCheckBox { get; set; }

        [Outlet]
        private NSButton DocumentsCountSpecifiedRadioButton { get; set; }

        [Outlet]
        private DisableableTextField DocumentSplitFileUnitLabel { get; set; }

        [Outlet]
        private NSStepper DocumentSplitStepper { get; set; }

        [Outlet]
        private IntegerOnlyTextField DocumentSplitTextField { get; set; }

        [Outlet]
        private DisableableTextField FormatLabel { get; set; }

        [Outlet]
        private NSPopUpButton FormatSelection { get; set; }

        [Outlet]
        private NSButton PagesCountSpecifiedRadioButton { get; set; }

        [Outlet]
        private NSButton PageSplitCheckBox { get; set; }

        [Outlet]
        private DisableableTextField PageSplitPageUnitLabel { get; set; }

        [Outlet]
        private NSStepper PageSplitStepper { get; set; }

        [Outlet]
        private IntegerOnlyTextField PageSplitTextField { get; set; }

        private void ReleaseDesignerOutlets ()
        {
            if (this.CompressImageCheckBox != null)
            {
                this.CompressImageCheckBox.Dispose ();
                this.CompressImageCheckBox = null;
            }

            if (this.DocumentSplitFileUnitLabel != null)
            {
                this.DocumentSplitFileUnitLabel.Dispose ();
                this.DocumentSplitFileUnitLabel = null;
            }

            if (this.DocumentSplitStepper != null)
            {
                this.DocumentSplitStepper.Dispose ();
                this.DocumentSplitStepper = null;
            }

            if (this.DocumentSplitTextField != null)
            {
                this.DocumentSplitTextField.Dispose ();
                this.DocumentSplitTextField = null;
            }

            if (this.FormatLabel != null)
            {
                this.FormatLabel.Dispose ();
                this.FormatLabel = null;
            }

            if (this.FormatSelection != null)
            {
                this.FormatSelection.Dispose ();
                this.FormatSelection = null;
            }

            if (this.PageSplitCheckBox != null)
            {
                this.PageSplitCheckBox.Dispose ();
                this.PageSplitCheckBox = null;
            }

            if (this.PageSplitPageUnitLabel != null)
            {
                this.PageSplitPageUnitLabel.Dispose ();
                this.PageSplitPageUnitLabel = null;
            }

            if (this.PageSplitStepper != null)
            {
                this.PageSplitStepper.Dispose ();
                this.PageSplitStepper = null;
            }

            if (this.PageSplitTextField != null)
            {
                this.PageSplitTextField.Dispose ();
                this.PageSplitTextField = null;
            }

            if (this.PagesCountSpecifiedRadioButton != null)
            {
                this.PagesCountSpecifiedRadioButton.Dispose ();
                this.PagesCountSpecifiedRadioButton = null;
            }

            if (this.DocumentsCountSpecifiedRadioButton != null)
            {
                this.DocumentsCountSpecifiedRadioButton.Dispose ();
                this.DocumentsCountSpecifiedRadioButton = null;
            }
        }
    }
}
