using Foundation;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    partial class OptionSettingDialogViewController
    {
        [Outlet]
        AppKit.NSButton CancelButton { get; set; }

        [Outlet]
        AppKit.NSButton OKButton { get; set; }

        [Outlet]
        AppKit.NSStackView StackView { get; set; }

        void ReleaseDesignerOutlets()
        {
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

            if (StackView != null)
            {
                StackView.Dispose();
                StackView = null;
            }
        }
    }
}
