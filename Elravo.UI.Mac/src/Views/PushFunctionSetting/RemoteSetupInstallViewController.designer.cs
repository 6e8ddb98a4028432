using Foundation;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
    partial class RemoteSetupInstallViewController
    {
        [Outlet]
        AppKit.NSView BorderLine { get; set; }

        [Outlet]
        AppKit.NSButton CancelButton { get; set; }

        [Outlet]
        AppKit.NSImageView ImageView { get; set; }

        [Outlet]
        AppKit.NSTextField MessageTextField { get; set; }

        [Outlet]
        AppKit.NSButton NextButton { get; set; }

        [Outlet]
        AppKit.NSButton OpenWebsiteButton { get; set; }

        [Outlet]
        AppKit.NSTextField TitleTextField { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }

            if (ImageView != null)
            {
                ImageView.Dispose();
                ImageView = null;
            }

            if (MessageTextField != null)
            {
                MessageTextField.Dispose();
                MessageTextField = null;
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
                NextButton = null;
            }

            if (OpenWebsiteButton != null)
            {
                OpenWebsiteButton.Dispose();
                OpenWebsiteButton = null;
            }

            if (TitleTextField != null)
            {
                TitleTextField.Dispose();
                TitleTextField = null;
            }

            if (BorderLine != null)
            {
                BorderLine.Dispose();
                BorderLine = null;
            }
        }
    }
}
