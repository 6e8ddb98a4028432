/*
 * Controller for the workflow template dialog. It copies the view model's category and action
 * template collections into CategoryList and ActionList, wraps each entry in a JobItemDisplayInfo,
 * and exposes the results as key-value observable arrays that the two collection views show. The
 * custom collection views read those lists through Window.ContentViewController to turn a selected
 * index into the view model's selected template, so each list and its array must stay in the same
 * order. Changes to the action collection rebuild the action side while the window is open, and a
 * guidance box takes the place of the action list when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

using AppKit;
using Foundation;
using ObjCRuntime;

using MvvmCross.Binding.BindingContext;

using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;

using Controls = Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

    /// <summary>
	/// ワークフローテンプレート選択画面のビュークラスです。
	/// </summary>
	[Register("SelectWorkflowTemplateDialogViewController")]
	public class SelectWorkflowTemplateDialogViewController : ElravoViewControllerBase
    {
        #region Properties

        /// <summary>
        /// ビューを取得します。
        /// </summary>
        /// <returns>ビュー</returns>
        public new SelectWorkflowTemplateDialogView View
        {
            get
            {
                return (SelectWorkflowTemplateDialogView)base.View;
            }
        }

        /// <summary>
        /// ビューモデルを取得／設定します。
        /// </summary>
        /// <returns>ビューモデル</returns>
        public new SelectWorkflowTemplateDialogViewModel ViewModel
        {
            get
            {
                return (SelectWorkflowTemplateDialogViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// Kept in the same order as InputJobItemArray; InputJobItemCollectionView indexes into it
        /// to set SelectedWorkflowCategoryTemplate.
        /// </summary>
        public List<WorkflowTemplateDisplayObject> CategoryList;
        /// <summary>
        /// Kept in the same order as OutputJobItemArray; OutputJobItemCollectionView indexes into
        /// it and treats out-of-range indexes as no selection.
        /// </summary>
        public List<WorkflowTemplateDisplayObject> ActionList;

        private NSMutableArray<JobItemDisplayInfo> inputJobItemArray;
        /// <summary>
        /// Exported for key-value coding; the setter wraps the change in WillChangeValue and
        /// DidChangeValue so observers of this key see the new array.
        /// </summary>
        [Export("InputJobItemArray")]
        public NSMutableArray<JobItemDisplayInfo> InputJobItemArray
        {
            get
            {
                return inputJobItemArray;
            }

            set
            {
                WillChangeValue("InputJobItemArray");

                // The previous array is emptied before it is replaced, so any code still holding
                // it sees no items.
                if (inputJobItemArray != null)
                {
                    inputJobItemArray.RemoveAllObjects();
                }

                inputJobItemArray = value;

                DidChangeValue("InputJobItemArray");
            }
        }

        /// <summary>
        /// Backs OutputJobItemArray, with the same replace-and-notify steps as inputJobItemArray.
        /// </summary>
        private NSMutableArray<JobItemDisplayInfo> outputputJobItemArray;
        [Export("OutputJobItemArray")]
        public NSMutableArray<JobItemDisplayInfo> OutputJobItemArray
        {
            get
            {
                return outputputJobItemArray;
            }
            set
            {
                WillChangeValue("OutputJobItemArray");

                if (outputputJobItemArray != null)
                {
                    outputputJobItemArray.RemoveAllObjects();
                }

                outputputJobItemArray = value;
                DidChangeValue("OutputJobItemArray");
            }
        }

        /// <summary>
        /// Reports this controller as a dialog to ElravoViewControllerBase.
        /// </summary>
        protected override bool IsDialogViewController
        {
            get
            {
                return true;
            }
        }

        #endregion Properties

        #region Outlets

        [Outlet]
        private NSButton CancelButton { get; set; }

        [Outlet]
        private NSButton DoneButton { get; set; }

        [Outlet]
        private CustomScrollView InputJobCollectionScrollView { get; set; }

        [Outlet]
        private InputJobItemCollectionView InputJobItemCollectionView { get; set; }

        [Outlet]
        private CustomScrollView OutputJobCollectionScrollView { get; set; }

        [Outlet]
        private NSTextField OutputJobGuidanceLabel { get; set; }

        [Outlet]
        private NSBox OutputJobGuidanceView { get; set; }

        [Outlet]
        private OutputJobItemCollectionView OutputJobItemCollectionView { get; set; }

        [Outlet]
        private NSTextField TitleLabel { get; set; }

        /// <summary>
        /// Disposes each outlet that is set and clears the property, so a second call does nothing.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }

            if (DoneButton != null)
            {
                DoneButton.Dispose();
                DoneButton = null;
            }

            if (InputJobCollectionScrollView != null)
            {
                InputJobCollectionScrollView.Dispose();
                InputJobCollectionScrollView = null;
            }

            if (OutputJobCollectionScrollView != null)
            {
                OutputJobCollectionScrollView.Dispose();
                OutputJobCollectionScrollView = null;
            }

            if (InputJobItemCollectionView != null)
            {
                InputJobItemCollectionView.Dispose();
                InputJobItemCollectionView = null;
            }

            if (OutputJobItemCollectionView != null)
            {
                OutputJobItemCollectionView.Dispose();
                OutputJobItemCollectionView = null;
            }

            if (TitleLabel != null)
            {
                TitleLabel.Dispose();
                TitleLabel = null;
            }

            if (OutputJobGuidanceView != null)
            {
                OutputJobGuidanceView.Dispose();
                OutputJobGuidanceView = null;
            }

            if (OutputJobGuidanceLabel != null)
            {
                OutputJobGuidanceLabel.Dispose();
                OutputJobGuidanceLabel = null;
            }
        }

        #endregion Outlets

        #region Constractor

        /// <summary>
        /// 引数付きコンストラクタです。
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public SelectWorkflowTemplateDialogViewController(NativeHandle handle) : base(handle)
        {
            // Initialize has an empty body, so none of the constructors sets anything up here.
            Initialize();
        }

        /// <summary>
        /// 引数付きコンストラクタです。(Coderをサポートする)
        /// </summary>
        /// <param name="coder">コーダ</param>
        [Export("initWithCoder:")]
        public SelectWorkflowTemplateDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public SelectWorkflowTemplateDialogViewController() : base("SelectWorkflowTemplateDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        void Initialize()
        {

        }

        #endregion Constractor

        /// <summary>
        /// Subscribes once the view first appears; OnWindowClose removes the same handler, so the
        /// subscription is paired with one removal.
        /// </summary>
        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();

            ViewModel.WorkflowActionTemplateCollection.CollectionChanged += ActionCollection_CollectionChanged;
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            ViewModel.WorkflowActionTemplateCollection.CollectionChanged -= ActionCollection_CollectionChanged;
        }

        /// <summary>
        /// Rebuilds ActionList first and then OutputJobItemArray from it, so both line up when the
        /// collection view reads an index; the outer notification pair nests around the setter's
        /// own pair.
        /// </summary>
        private void ActionCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            WillChangeValue("OutputJobItemArray");

            ActionList = ViewModel.WorkflowActionTemplateCollection.ToList();
            OutputJobItemArray = ConvertToNSMutableArray(ActionList);

            DidChangeValue("OutputJobItemArray");

            // Shows the guidance box if the new list is empty and, on systems other than Yosemite,
            // clears the action selection.
            UpdateGuidanceView();
        }


        /// <summary>
        /// Sets texts and colors, shows the categories with a default selection, then loads the
        /// actions and sets the guidance state; it uses every outlet, so they must be connected
        /// before this runs.
        /// </summary>
        protected override void InitializeViews()
        {
            TitleLabel.StringValue = Resources.WFL_GUIDE_SELECT_WORKFLOW_TEMPLATE_MESSAGE;

            CancelButton.Title = Resources.APP_CLOSE_FUNCTION;
            DoneButton.Title = Resources.WFL_SELECT_WORKFLOW_TEMPLATE_FUNCTION;

            InputJobCollectionScrollView.ScrollEnable = false;

            //グループテンプレートを取得し表示する
            CategoryList = ViewModel.WorkflowCategoryTemplateCollection.ToList();
            InputJobItemArray = ConvertToNSMutableArray(CategoryList);

            // ガイダンスメッセージのOEMカラーを指定します
            OutputJobGuidanceView.FillColor = ColorUtil.ConvertNSColorFromString(Controls.Colors.Main);
            OutputJobGuidanceView.BorderColor = ColorUtil.ConvertNSColorFromString(Controls.Colors.BorderLine);
            OutputJobGuidanceLabel.StringValue = Resources.WFL_TEMPLATE_PRINT_UNDER_CONSTRUCTION_MESSAGE;

            //ワークフローテンプレートコレクション領域の背景色をClearにする。
            OutputJobCollectionScrollView.BackgroundColor = NSColor.Clear;

            // Defaults to the second category when there are at least two: with three categories,
            // index 1 is chosen; with one, index 0.
            var selectedIndex = 0;

            if (CategoryList.Count() > 1)
            {
                selectedIndex = 1;
            }

            var index = new NSIndexSet(selectedIndex);

            // Also set directly, because the collection view's setter updates the view model only
            // when the view has a window.
            ViewModel.SelectedWorkflowCategoryTemplate = CategoryList[selectedIndex];

            // This assignment goes through InputJobItemCollectionView.SelectionIndexes, which also
            // scrolls the item into view.
            InputJobItemCollectionView.SelectionIndexes = index;

            //アクションテンプレートを取得し表示する
            ActionList = ViewModel.WorkflowActionTemplateCollection.ToList();

            // 10.10で選択しないCellが表示されなくなるバグを回避する修正
            if (!OSXService.IsOSXYosemite)
            {
                OutputJobItemCollectionView.AllowsEmptySelection = true;
            }

            OutputJobItemArray = ConvertToNSMutableArray(ActionList);

            // Must follow the array assignment because it reads OutputJobItemArray.Count.
            UpdateGuidanceView();
        }

        protected override void SetBindings()
        {
            // Done runs DoneSelectedCommand and is enabled by CanDoneSelectedCommand; Cancel runs
            // CancelSelectedCommand. Apply makes the bindings take effect.
            var bindingSet = this.CreateBindingSet<SelectWorkflowTemplateDialogViewController, SelectWorkflowTemplateDialogViewModel>();
            bindingSet.Bind(DoneButton).For("Activated").To(vm => vm.DoneSelectedCommand);
            bindingSet.Bind(DoneButton).For(v => v.Enabled).To(vm => vm.CanDoneSelectedCommand);
            bindingSet.Bind(CancelButton).For("Activated").To(vm => vm.CancelSelectedCommand);

            bindingSet.Apply();
        }

        // ワークフローテンプレートを描画用のViewで扱うのでラッピングする
        [Register("JobItemDisplayInfo")]
        public class JobItemDisplayInfo : NSObject
        {
            /// <summary>
            /// Keeps the template that this entry wraps.
            /// </summary>
            public WorkflowTemplateDisplayObject DisplayObject { get; private set; }

            /// <summary>
            /// JobIcon and JobName are exported so they can be read through key-value coding by key
            /// name.
            /// </summary>
            [Export("JobIcon")]
            public NSImage JobIcon { set; get; }

            [Export("JobName")]
            public NSString JobName { set; get; }

            public JobItemDisplayInfo(WorkflowTemplateDisplayObject obj)
            {
                this.DisplayObject = obj;
                // The icon is looked up as a named image using IconPath.
                this.JobIcon = NSImage.ImageNamed(obj.IconPath);
                this.JobName = obj.DisplayName.ToNSString();
            }
        }

        private NSMutableArray<JobItemDisplayInfo> ConvertToNSMutableArray(List<WorkflowTemplateDisplayObject> list)
        {
            // Builds one wrapper per template in list order; an empty list gives an empty array.
            var array = new NSMutableArray<JobItemDisplayInfo>();

            foreach (var obj in list)
            {
                var item = new JobItemDisplayInfo(obj);
                array.Add(item);
            }

            return array;
        }

        private void UpdateGuidanceView()
        {
            // An empty action array hides the scroll view and shows the guidance box; any item
            // reverses this.
            var isHidden = (OutputJobItemArray.Count == 0);

            OutputJobCollectionScrollView.Hidden = isHidden;
            OutputJobGuidanceView.Hidden = !isHidden;

            // 10.10で選択しないCellが表示されなくなるバグを回避する修正
            // テンプレートがある場合は何も選択されていない状態にする
            if (!OSXService.IsOSXYosemite)
            {
                if (!isHidden)
                {
                    // Clears both the view and the view model so no action appears chosen after
                    // the list is rebuilt.
                    OutputJobItemCollectionView.DeselectAll(null);
                    ViewModel.SelectedWorkflowActionTemplate = null;
                }
            }
        }
    }
}
