using AppKit;
using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    partial class AdvancedScanOptionSettingDialogViewController
    {
        [Outlet]
        NSButton CancelButton { get; set; }

        [Outlet]
        NSButton OKButton { get; set; }

        [Outlet]
        NSStackView StackView { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (StackView != null)
            {
                StackView.Dispose();
                StackView = null;
            }

            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }

            if (OKButton != null)
            {
                OKButton.Dispose();
                OKButton = null;
            }
        }
    }
}
