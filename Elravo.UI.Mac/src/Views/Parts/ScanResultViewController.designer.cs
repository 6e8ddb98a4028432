using Foundation;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("ScanResultViewController")]
    partial class ScanResultViewController
    {
        [Outlet]
        AppKit.NSButton AddScanButton { get; set; }

        [Outlet]
        AppKit.NSView BarView { get; set; }

        [Outlet]
        AppKit.NSView BorderLineView { get; set; }

        [Outlet]
        AppKit.NSCollectionView CollectionView { get; set; }

        [Outlet]
        AppKit.NSButton MButton { get; set; }

        [Outlet]
        AppKit.NSButton PButton { get; set; }

        [Outlet]
        AppKit.NSScrollView ScrollView { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (BarView != null)
            {
                BarView.Dispose();
                BarView = null;
            }

            if (BorderLineView != null)
            {
                BorderLineView.Dispose();
                BorderLineView = null;
            }

            if (CollectionView != null)
            {
                CollectionView.Dispose();
                CollectionView = null;
            }

            if (MButton != null)
            {
                MButton.Dispose();
                MButton = null;
            }

            if (PButton != null)
            {
                PButton.Dispose();
                PButton = null;
            }

            if (ScrollView != null)
            {
                ScrollView.Dispose();
                ScrollView = null;
            }

            if (AddScanButton != null)
            {
                AddScanButton.Dispose();
                AddScanButton = null;
            }
        }
    }
}
