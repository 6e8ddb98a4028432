using Foundation;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("ScanActionViewController")]
    partial class ScanActionViewController
    {
        [Outlet]
        AppKit.NSCollectionView ScanActionCollectionView { get; set; }

        [Outlet]
        AppKit.NSTextField ScanActionLabel { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Custom.CustomScrollView ScanActionScrollView { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (ScanActionScrollView != null)
            {
                ScanActionScrollView.Dispose();
                ScanActionScrollView = null;
            }

            if (ScanActionCollectionView != null)
            {
                ScanActionCollectionView.Dispose();
                ScanActionCollectionView = null;
            }

            if (ScanActionLabel != null)
            {
                ScanActionLabel.Dispose();
                ScanActionLabel = null;
            }
        }
    }
}
