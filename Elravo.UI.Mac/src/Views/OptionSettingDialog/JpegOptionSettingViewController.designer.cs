using Foundation;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    partial class JpegOptionSettingViewController
    {
        [Outlet]
        AppKit.NSTextField FileSizeHighLabel { get; set; }

        [Outlet]
        AppKit.NSTextField FileSizeLabel { get; set; }

        [Outlet]
        AppKit.NSTextField FileSizeLowLabel { get; set; }

        [Outlet]
        AppKit.NSSlider FileSizeSlider { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (FileSizeLabel != null)
            {
                FileSizeLabel.Dispose();
                FileSizeLabel = null;
            }

            if (FileSizeSlider != null)
            {
                FileSizeSlider.Dispose();
                FileSizeSlider = null;
            }

            if (FileSizeLowLabel != null)
            {
                FileSizeLowLabel.Dispose();
                FileSizeLowLabel = null;
            }

            if (FileSizeHighLabel != null)
            {
                FileSizeHighLabel.Dispose();
                FileSizeHighLabel = null;
            }
        }
    }
}
