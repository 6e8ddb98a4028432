using Foundation;
using AppKit;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    public partial class TextOptionSettingViewController
    {
        [Outlet]
        private NSTextField OCRLanguageLabel { get; set; }

        [Outlet]
        private NSPopUpButton OCRLanguagePopUpButton { get; set; }

        private void ReleaseDesignerOutlets ()
        {
            if (this.OCRLanguageLabel != null)
            {
                this.OCRLanguageLabel.Dispose ();
                this.OCRLanguageLabel = null;
            }

            if (this.OCRLanguagePopUpButton != null)
            {
                this.OCRLanguagePopUpButton.Dispose ();
                this.OCRLanguagePopUpButton = null;
            }
        }
    }
}
