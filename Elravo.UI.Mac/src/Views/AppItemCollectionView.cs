/*
 * Pushes a selection made in the collection view into the window's view model and scrolls the
 * chosen item into view. Selections with no index are ignored.
 */
using System;
using AppKit;
using Foundation;
using Elravo.UI.Core.ViewModels;
using CoreGraphics;
using Elravo.UI.Core.DisplayObjects;

namespace Elravo.UI.Mac.Views
{
    [Register("AppItemCollectionView")]
    public class AppItemCollectionView : NSCollectionView
    {
        public AppItemCollectionView()
            : base()
        {
        }

        public AppItemCollectionView(IntPtr handle)
            : base(handle)
        {
        }

        public override NSIndexSet SelectionIndexes
        {
            set
            {
                // An empty set returns before base is called, so the control keeps its previous
                // selection.
                if (value.Count == 0)
                {
                    return;
                }

                if (Window != null && Window.ContentViewController != null)
                {
                    var vm = (Window.ContentViewController as ScanToAppDialogViewController).ViewModel;
                    var indexSet = ScanToAppDialogViewController.GetCurrentIndexSet(vm);
                    // SelectedApp is written only when the view model has no current index or its
                    // first index differs, so picking index 3 while it already maps to 3 changes
                    // nothing.
                    if (indexSet == null || value.FirstIndex != indexSet.FirstIndex)
                    {
                        var selectedIndex = (int)value.FirstIndex;
                        vm.SelectedApp = vm.AppCollection[selectedIndex];
                    }
                }
                // Only the first selected index is scrolled to.
                var toVisibleRect = FrameForItemAtIndex((nint)(int)value.FirstIndex);
                ScrollRectToVisible(toVisibleRect);
                base.SelectionIndexes = value;
            }

            get
            {
                return base.SelectionIndexes;
            }
        }
    }
}
