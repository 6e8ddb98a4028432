using AppKit;
using Foundation;
using Elravo.UI.Mac.Views.Custom;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    partial class PDFOptionSettingViewController
    {
        [Outlet]
        DisableableTextField ConfirmPasswordLabel { get; set; }

        [Outlet]
        NSSecureTextField ConfirmPasswordTextField { get; set; }

        [Outlet]
        NSButton DocumentsCountSpecifiedRadioButton { get; set; }

        [Outlet]
        DisableableTextField DocumentSplitFileUnitLabel { get; set; }

        [Outlet]
        NSStepper DocumentSplitStepper { get; set; }

        [Outlet]
        IntegerOnlyTextField DocumentSplitTextField { get; set; }

        [Outlet]
        NSTextField FileSizeHighLabel { get; set; }

        [Outlet]
        NSTextField FileSizeLabel { get; set; }

        [Outlet]
        NSTextField FileSizeLowLabel { get; set; }

        [Outlet]
        NSSlider FileSizeSlider { get; set; }

        [Outlet]
        NSButton HighCompressionCheckBox { get; set; }

        [Outlet]
        NSTextField HighCompressionLabel { get; set; }

        [Outlet]
        DisableableTextField OCRLanguageLabel { get; set; }

        [Outlet]
        NSPopUpButton OCRLanguagePopUpButton { get; set; }

        [Outlet]
        NSButton PagesCountSpecifiedRadioButton { get; set; }

        [Outlet]
        NSButton PageSplitCheckBox { get; set; }

        [Outlet]
        DisableableTextField PageSplitPageUnitLabel { get; set; }

        [Outlet]
        NSStepper PageSplitStepper { get; set; }

        [Outlet]
        IntegerOnlyTextField PageSplitTextField { get; set; }

        [Outlet]
        DisableableTextField PasswordLabel { get; set; }

        [Outlet]
        NSButton PasswordPDFCheckBox { get; set; }

        [Outlet]
        NSSecureTextField PasswordTextField { get; set; }

        [Outlet]
        NSButton SearchablePDFCheckBox { get; set; }

        [Outlet]
        NSTextField SearchablePDFLabel { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (ConfirmPasswordLabel != null)
            {
                ConfirmPasswordLabel.Dispose();
                ConfirmPasswordLabel = null;
            }

            if (ConfirmPasswordTextField != null)
            {
                ConfirmPasswordTextField.Dispose();
                ConfirmPasswordTextField = null;
            }

            if (DocumentSplitFileUnitLabel != null)
            {
                DocumentSplitFileUnitLabel.Dispose();
                DocumentSplitFileUnitLabel = null;
            }

            if (DocumentSplitStepper != null)
            {
                DocumentSplitStepper.Dispose();
                DocumentSplitStepper = null;
            }

            if (DocumentSplitTextField != null)
            {
                DocumentSplitTextField.Dispose();
                DocumentSplitTextField = null;
            }

            if (FileSizeHighLabel != null)
            {
                FileSizeHighLabel.Dispose();
                FileSizeHighLabel = null;
            }

            if (FileSizeLabel != null)
            {
                FileSizeLabel.Dispose();
                FileSizeLabel = null;
            }

            if (FileSizeLowLabel != null)
            {
                FileSizeLowLabel.Dispose();
                FileSizeLowLabel = null;
            }

            if (FileSizeSlider != null)
            {
                FileSizeSlider.Dispose();
                FileSizeSlider = null;
            }

            if (HighCompressionCheckBox != null)
            {
                HighCompressionCheckBox.Dispose();
                HighCompressionCheckBox = null;
            }

            if (HighCompressionLabel != null)
            {
                HighCompressionLabel.Dispose();
                HighCompressionLabel = null;
            }

            if (OCRLanguageLabel != null)
            {
                OCRLanguageLabel.Dispose();
                OCRLanguageLabel = null;
            }

            if (OCRLanguagePopUpButton != null)
            {
                OCRLanguagePopUpButton.Dispose();
                OCRLanguagePopUpButton = null;
            }

            if (PageSplitCheckBox != null)
            {
                PageSplitCheckBox.Dispose();
                PageSplitCheckBox = null;
            }

            if (PageSplitPageUnitLabel != null)
            {
                PageSplitPageUnitLabel.Dispose();
                PageSplitPageUnitLabel = null;
            }

            if (PageSplitStepper != null)
            {
                PageSplitStepper.Dispose();
                PageSplitStepper = null;
            }

            if (PageSplitTextField != null)
            {
                PageSplitTextField.Dispose();
                PageSplitTextField = null;
            }

            if (PasswordLabel != null)
            {
                PasswordLabel.Dispose();
                PasswordLabel = null;
            }

            if (PasswordPDFCheckBox != null)
            {
                PasswordPDFCheckBox.Dispose();
                PasswordPDFCheckBox = null;
            }

            if (PasswordTextField != null)
            {
                PasswordTextField.Dispose();
                PasswordTextField = null;
            }

            if (SearchablePDFCheckBox != null)
            {
                SearchablePDFCheckBox.Dispose();
                SearchablePDFCheckBox = null;
            }

            if (SearchablePDFLabel != null)
            {
                SearchablePDFLabel.Dispose();
                SearchablePDFLabel = null;
            }

            if (PagesCountSpecifiedRadioButton != null)
            {
                PagesCountSpecifiedRadioButton.Dispose();
                PagesCountSpecifiedRadioButton = null;
            }

            if (DocumentsCountSpecifiedRadioButton != null)
            {
                DocumentsCountSpecifiedRadioButton.Dispose();
                DocumentsCountSpecifiedRadioButton = null;
            }
        }
    }
}
