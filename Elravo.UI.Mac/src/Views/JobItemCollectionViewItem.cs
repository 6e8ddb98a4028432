/*
 * Collection view item that passes its selected state to its JobItemView and asks for a redraw, so
 * the view paints the highlight itself.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Services;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// 選択可能な CollectionViewItem です。
    /// </summary>
    // [OXINT-456]WorkflowTemplate で選択状態を表示できない対応
    [Register("JobItemCollectionViewItem")]
    public class JobItemCollectionViewItem : NSCollectionViewItem
    {
        public JobItemCollectionViewItem() { }

        public JobItemCollectionViewItem(NativeHandle handle) : base(handle) { }

        public override bool Selected
        {
            get => base.Selected;
            set
            {
                var view = View as JobItemView;

                // OXINT-456
                view.Selected = value;
                // NeedsDisplay makes JobItemView.DrawRect run again with the new Selected flag.
                view.NeedsDisplay = true;

                base.Selected = value;
            }
        }
    }
} 
