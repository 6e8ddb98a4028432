using AppKit;
using Foundation;

namespace Elravo.UI.Mac.Views
{
	partial class PrintSourceDialogViewController
	{
		[Outlet]
		AppKit.NSCollectionView CollectionView { get; set; }

		[Outlet]
		AppKit.NSTextField PrintSourceLabel { get; set; }

		[Outlet]
		AppKit.NSScrollView ScrollView { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (CollectionView != null) {
				CollectionView.Dispose ();
				CollectionView = null;
			}

			if (ScrollView != null) {
				ScrollView.Dispose ();
				ScrollView = null;
			}

			if (PrintSourceLabel != null) {
				PrintSourceLabel.Dispose ();
				PrintSourceLabel = null;
			}
		}
	}
}
