/*
 * Category list collection view for the workflow template dialog. Its SelectionIndexes setter
 * ignores empty selections. Otherwise it copies the first selected category from the dialog
 * controller's CategoryList into the view model's SelectedWorkflowCategoryTemplate, scrolls that
 * item into view, and then stores the selection in the base class.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// InputWorkflowItem用のコレクションビューです。
    /// </summary>
    [Register("InputJobItemCollectionView")]
    public class InputJobItemCollectionView : NSCollectionView
    {
        public InputJobItemCollectionView()
        {
        }

        public InputJobItemCollectionView(NativeHandle handle) : base(handle)
        {
        }

        public override NSIndexSet SelectionIndexes
        {
            get => base.SelectionIndexes;
            set
            {
                // 選択しない状態を無視する
                if (value.Count == 0)
                {
                    // Returning before the base setter keeps the previous selection, so a category
                    // stays selected.
                    return;
                }

                if (Window != null && Window.ContentViewController != null)
                {
                    var presentVc = Window.ContentViewController as SelectWorkflowTemplateDialogViewController;
                    var vm = presentVc.ViewModel;
                    // Only the first index counts: a set {2} picks CategoryList[2], so the item
                    // order must match CategoryList.
                    int index = (int)value.FirstIndex;
                    vm.SelectedWorkflowCategoryTemplate = presentVc.CategoryList[index];
                }
                // 選択されたアイテムが見えるようにスクロールさせる
                var rect = GetFrameForItem((int)value.FirstIndex);
                ScrollRectToVisible(rect);

                base.SelectionIndexes = value;
            }
        }
    }
} 
