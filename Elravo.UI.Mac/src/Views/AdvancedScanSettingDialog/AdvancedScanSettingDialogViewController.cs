/*
 * Drives the advanced scan settings dialog: a category table beside a placeholder area that is
 * swapped for the settings view of the selected category. InitializeViews subscribes to every
 * category display object, builds one child view per category view model found in the dialog view
 * model's dictionary, drops the document correction category from both the list and the dictionary
 * when it has no items, and then attaches a table delegate and data source that index the same
 * ObservableCollection. Selecting a row sets SelectedSettingCategoryItem and looks up the child
 * view by the class name of CurrentViewModel. PropertyChanged handlers keep the rows' exclusion
 * icon and tooltip current until the window closes.
 */
using System.Collections.ObjectModel;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog
{
    [Register("AdvancedScanSettingDialogViewController")]
    public partial class AdvancedScanSettingDialogViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// The view now in the placeholder slot; it starts as PHCurrentView and is replaced
        /// whenever a selection finds a matching child view.
        /// </summary>
        private NSView currentView;
        /// <summary>
        /// Child settings views keyed by view model class name, e.g. "ScanFeedSettingViewModel";
        /// filled once by InitializeDic and read only in the selection callback.
        /// </summary>
        private Dictionary<string, NSView> viewDic = [];

        public AdvancedScanSettingDialogViewController(NativeHandle handle) : base(handle) => Initialize();

        [Export("initWithCoder:")]
        public AdvancedScanSettingDialogViewController(NSCoder coder) : base(coder) => Initialize();

        public AdvancedScanSettingDialogViewController() : base("AdvancedScanSettingDialogView", NSBundle.MainBundle) => Initialize();

        void Initialize()
        {
        }

        /// <summary>
        /// The cast assumes the nib's root view is an AdvancedScanSettingDialogView.
        /// </summary>
        public new AdvancedScanSettingDialogView View => (AdvancedScanSettingDialogView)base.View;

        public new AdvancedScanSettingViewModel? ViewModel
        {
            get => (AdvancedScanSettingViewModel?)base.ViewModel;
            set => base.ViewModel = value;
        }

        /// <summary>
        /// Marks this controller as a dialog for the base class; the embedded category pages return
        /// false.
        /// </summary>
        protected override bool IsDialogViewController => true;

        /// <summary>
        /// Handlers are attached before InitializeDic runs, so an item that InitializeDic then
        /// removes still has one; its events are ignored because IndexOf returns -1 in the handler.
        /// </summary>
        protected override void InitializeViews()
        {
            // ModelのPropertyChangedを監視
            foreach (var item in ViewModel.AdvancedScanSettingCategoryDisplayObjectCollection)
            {
                item.PropertyChanged += CategoryDispObj_PropertyChanged;
            }

            // Dicを初期化
            InitializeDic();

            // WantsLayer makes the view layer-backed so Layer exists to take the border color.
            BorderView.WantsLayer = true;
            BorderView.Layer.BackgroundColor = ColorUtil
                .ConvertNSColorFromString(Resources.PCL.OEM.Controls.Colors.CategoryListBorderColor).CGColor;

            ScrollView.ScrollEnable = false;

            OKButton.Title = Resources.PCL.OEM.Strings.Resources.APP_OK_FUNCTION;
            CancelButton.Title = Resources.PCL.OEM.Strings.Resources.APP_CANCEL_FUNCTION;
            ResetButton.Title = Resources.PCL.OEM.Strings.Resources.APP_REVERT_TO_DEFAULT_FUNCTION;

            // カテゴリテーブルビュー
            CategoryTableView.RegisterNib(new NSNib("ScanSettingCategoryTableCellView", NSBundle.MainBundle), "Cell");
            // The selection callback runs for every change of the selected row, including the
            // first one made by SelectRow(0) below.
            CategoryTableView.Delegate = new AdvancedScanSettingCategoryTableViewDelegate(
                ViewModel.AdvancedScanSettingCategoryDisplayObjectCollection,
                selectionDidChange: () =>
                {
                    // The row number indexes the collection directly, which works because the data
                    // source and the delegate list rows in the same collection order.
                    var selectedDispObj = ViewModel
                        .AdvancedScanSettingCategoryDisplayObjectCollection.ToList()[(int)CategoryTableView.SelectedRow];
                    // CurrentViewModel is read right after this assignment, so the lookup uses
                    // whatever the view model reports as current once the selection is set.
                    ViewModel.SelectedSettingCategoryItem = selectedDispObj;

                    NSView? newView = null;
                    // The key is the runtime class name, e.g. a ScanFeedSettingViewModel instance
                    // looks up "ScanFeedSettingViewModel"; with no match the placeholder area is
                    // left unchanged.
                    var bResult = viewDic.TryGetValue(ViewModel.CurrentViewModel!.GetType().Name, out newView);
                    if (bResult)
                    {
                        // 現在のViewを新しいViewに差し替える
                        ViewUtil.ReplacePlaceHolderView(View, currentView, newView);
                        // Tracks the shown view so the next swap replaces it instead of the
                        // original placeholder.
                        currentView = newView;
                    }
                });

            CategoryTableView.DataSource = new AdvancedScanSettingCategoryTableViewDataSource(
                ViewModel.AdvancedScanSettingCategoryDisplayObjectCollection);

            // currentView must hold the placeholder before SelectRow(0), so a swap triggered by
            // that first selection has a view to replace.
            currentView = PHCurrentView;
            CategoryTableView.SelectRow(0, false);
            // Set after the first selection, so the user cannot clear it and SelectedRow in the
            // callback stays a valid index.
            CategoryTableView.AllowsEmptySelection = false;
        }

        // ダイアログ表示完了後
        public override void ViewDidAppear()
        {
            base.ViewDidAppear();

            // Gives keyboard focus to the category list once the window is on screen, when Window
            // is available.
            CategoryTableView.Window.MakeFirstResponder(CategoryTableView);
        }

        // ダイアログ終了時
        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            // InitializeViewsでバインドしたイベントの解除
            foreach (var item in ViewModel.AdvancedScanSettingCategoryDisplayObjectCollection)
            {
                // Detaches from the items still in the collection, so the display objects stop
                // calling into this controller and its views after closing.
                item.PropertyChanged -= CategoryDispObj_PropertyChanged;
            }
        }

        /// <summary>
        /// Links the three buttons to the dialog view model's commands; the bindings take effect
        /// only when Apply runs.
        /// </summary>
        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<AdvancedScanSettingDialogViewController, AdvancedScanSettingViewModel>();
            bindingSet.Bind(OKButton).To(vm => vm.OKCommand);
            bindingSet.Bind(CancelButton).To(vm => vm.CancelCommand);
            bindingSet.Bind(ResetButton).To(vm => vm.ResetCommand);
            bindingSet.Apply();
        }

        #region Privates

        // カテゴリごとのViewModelとViewを対応付けて保持するDictionary
        private void InitializeDic()
        {
            // カテゴリごとのViewModelを作成
            var bResult = ViewModel.viewModelDic.TryGetValue(AdvancedScanSettingCategory.Basic, out var viewModel);
            // A category missing from the dictionary leaves viewModel null, so no view is built
            // for it and selecting it never swaps the placeholder.
            if (viewModel != null)
            {
                // The stored key must equal GetType().Name of this view model for the selection
                // callback to find the view.
                var viewController = ViewUtil.CreateViewController<ScanBasicSettingViewModel, ScanBasicSettingViewController>();
                viewController.ViewModel = (ScanBasicSettingViewModel)viewModel;
                viewDic.Add("ScanBasicSettingViewModel", viewController.View);
            }

            // viewModel is reused, but TryGetValue resets it to null when the key is absent, so an
            // earlier category's view model never reaches this check.
            bResult = ViewModel.viewModelDic.TryGetValue(AdvancedScanSettingCategory.DocumentCorrection, out viewModel);
            if (viewModel != null)
            {
                // HasItemがTrueならViewを作成（厚み検知設定とDF拡張機能は両方Falseになることはなさそう）
                if (((ScanDocumentCorrectionSettingViewModel)viewModel).HasItem)
                {
                    var viewController = ViewUtil.CreateViewController<ScanDocumentCorrectionSettingViewModel, ScanDocumentCorrectionSettingViewController>();
                    viewController.ViewModel = (ScanDocumentCorrectionSettingViewModel)viewModel;
                    viewDic.Add("ScanDocumentCorrectionSettingViewModel", viewController.View);
                }
                else
                {
                    // Viewと対応するDispObjを削除
                    foreach (var item in ViewModel.AdvancedScanSettingCategoryDisplayObjectCollection)
                    {
                        // Only the first match is removed and the loop breaks at once, since
                        // changing the collection during foreach would throw on the next step.
                        if (item.AdvancedScanSettingCategory == AdvancedScanSettingCategory.DocumentCorrection)
                        {
                            ViewModel.AdvancedScanSettingCategoryDisplayObjectCollection.Remove(item);
                            break;
                        }
                    }
                    // DispObjと対応するViewModelを削除
                    ViewModel.viewModelDic.Remove(AdvancedScanSettingCategory.DocumentCorrection);
                }
            }

            bResult = ViewModel.viewModelDic.TryGetValue(AdvancedScanSettingCategory.ImageCorrection, out viewModel);
            if (viewModel != null)
            {
                var viewController = ViewUtil.CreateViewController<ScanImageCorrectionSettingViewModel, ScanImageCorrectionSettingViewController>();
                viewController.ViewModel = (ScanImageCorrectionSettingViewModel)viewModel;
                viewDic.Add("ScanImageCorrectionSettingViewModel", viewController.View);
            }

            // The order of these blocks does not set row order; rows follow the display object
            // collection.
            bResult = ViewModel.viewModelDic.TryGetValue(AdvancedScanSettingCategory.Feed, out viewModel);
            if (viewModel != null)
            {
                var viewController = ViewUtil.CreateViewController<ScanFeedSettingViewModel, ScanFeedSettingViewController>();
                viewController.ViewModel = (ScanFeedSettingViewModel)viewModel;
                viewDic.Add("ScanFeedSettingViewModel", viewController.View);
            }
        }

        /// <summary>
        /// Updates an already built row cell when its display object's IsValid or ErrorMessage
        /// changes; other property names are ignored.
        /// </summary>
        private void CategoryDispObj_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (sender is AdvancedScanSettingCategoryDisplayObject dispObj)
            {
                // The index doubles as the table row number, since rows index this collection.
                var index = ViewModel.AdvancedScanSettingCategoryDisplayObjectCollection.IndexOf(dispObj);
                if (index >= 0)
                {
                    // With makeIfNecessary false, only an existing cell is returned; rows not yet
                    // built take their state from GetViewForItem when created.
                    if (CategoryTableView.GetView(0, (nint)index, false)
                        is ScanSettingCategoryTableCellView cellView)
                    {
                        if (e.PropertyName == nameof(dispObj.IsValid))
                        {
                            // The icon is hidden while the item is valid and shown once IsValid
                            // turns false.
                            cellView.ExclusionIconHidden = dispObj.IsValid;
                        }
                        else if (e.PropertyName == nameof(dispObj.ErrorMessage))
                        {
                            // The tooltip changes only while the item is invalid; a valid item
                            // keeps its last tooltip, which stays out of sight because the icon is
                            // hidden.
                            if (!dispObj.IsValid)
                            {
                                cellView.ExclusionIconTooltip = dispObj.ErrorMessage ?? string.Empty;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds cells from the shared category collection and forwards every selection change to
        /// the callback given by the dialog controller.
        /// </summary>
        private class AdvancedScanSettingCategoryTableViewDelegate : NSTableViewDelegate
        {
            private ObservableCollection<AdvancedScanSettingCategoryDisplayObject> categoryList;
            private Action selectionDidChange;

            public AdvancedScanSettingCategoryTableViewDelegate(
                ObservableCollection<AdvancedScanSettingCategoryDisplayObject> categoryList,
                Action selectionDidChange)
            {
                this.categoryList = categoryList;
                this.selectionDidChange = selectionDidChange;
            }

            [Export("tableViewSelectionDidChange:")]
            public override void SelectionDidChange(NSNotification notification)
            {
                selectionDidChange.Invoke();
            }

            [Export("tableView:viewForTableColumn:row:")]
            public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
            {
                // Only the category column gets a real cell; any other column returns an empty
                // NSTableCellView.
                if (tableColumn.Identifier == "CategoryTableColumn")
                {
                    var categoryDispObj = categoryList.ToList()[(int)row];
                    // "Cell" is the identifier registered for the ScanSettingCategoryTableCellView
                    // nib in InitializeViews, which this cast relies on.
                    var cellView = (ScanSettingCategoryTableCellView)tableView.MakeView("Cell", this)!;
                    cellView.CategoryName = categoryDispObj.DisplayName;
                    cellView.ExclusionIconName = "scan_status_info";   // 除外アイコン表示設定
                    cellView.ExclusionIconHidden = categoryDispObj.IsValid;   // 除外アイコン非表示設定
                    cellView.ExclusionIconTooltip = categoryDispObj.ErrorMessage ?? string.Empty;
                    return cellView;
                }

                return new NSTableCellView();
            }
        }

        /// <summary>
        /// Supplies only the row count; the cell contents come from the delegate.
        /// </summary>
        private class AdvancedScanSettingCategoryTableViewDataSource : NSTableViewDataSource
        {
            private ObservableCollection<AdvancedScanSettingCategoryDisplayObject> categoryList;

            public AdvancedScanSettingCategoryTableViewDataSource(ObservableCollection<AdvancedScanSettingCategoryDisplayObject> categoryList)
            {
                this.categoryList = categoryList;
            }

            [Export("numberOfRowsInTableView:")]
            public override nint GetRowCount(NSTableView tableView)
            {
                // The count is read from the collection at call time, so the table sees it after
                // InitializeDic has removed any item.
                return categoryList.ToList().Count;
            }
        }

        #endregion Privates
    }
}
