/*
 * Action list collection view for the workflow template dialog. When the view has a window with a
 * content controller, its SelectionIndexes setter maps the first selected index into ActionList.
 * It stores the match as the view model's SelectedWorkflowActionTemplate, or null when nothing
 * matches, and then stores the selection.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// OutputWorkflowItem用のコレクションビューです。
    /// </summary>
    [Register("OutputJobItemCollectionView")]
    public class OutputJobItemCollectionView : NSCollectionView
    {
        public OutputJobItemCollectionView()
        {
        }

        public OutputJobItemCollectionView(NativeHandle handle) : base(handle)
        {
        }

        public override NSIndexSet SelectionIndexes
        {
            get => base.SelectionIndexes;
            set
            {
                if (Window != null && Window.ContentViewController != null)
                {
                    var vc = Window.ContentViewController as SelectWorkflowTemplateDialogViewController;
                    var vm = vc.ViewModel;

                    // An empty set or an index past the end clears the view model's choice; with
                    // three actions, index 3 gives null.
                    if (value.Count > 0 && vc.ActionList.Count > (int)value.FirstIndex)
                    {
                        if (value.Count > 0)
                        {
                            int index = (int)value.FirstIndex;
                            vm.SelectedWorkflowActionTemplate = vc.ActionList[index];
                        }
                    }
                    else
                    {
                        vm.SelectedWorkflowActionTemplate = null;
                    }

                    // The base setter runs only inside the window check, so a selection set before
                    // the view has a window is not kept.
                    base.SelectionIndexes = value;
                }
            }
        }
    }
} 
