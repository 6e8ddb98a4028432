/*
 * Mirrors each collection-view item's selected state onto its AppItemView so that view can repaint
 * its highlight.
 */
using System;
using AppKit;
using Foundation;
using CoreGraphics;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views
{
    [Register("AppItemCollectionViewItem")]
    public class AppItemCollectionViewItem : NSCollectionViewItem
    {

        public AppItemCollectionViewItem()
        {
        }

        public AppItemCollectionViewItem(IntPtr handle)
            : base(handle)
        {
        }

        public override bool Selected
        {
            get
            {
                return base.Selected;
            }
            set
            {
                // The item copies the flag to its view and marks it for redraw, because
                // AppItemView paints from its own Selected field rather than from the item.
                AppItemView ai = View as AppItemView;
                ai.Selected = value;
                ai.NeedsDisplay = true;
                base.Selected = value;
            }
        }
    }
}
