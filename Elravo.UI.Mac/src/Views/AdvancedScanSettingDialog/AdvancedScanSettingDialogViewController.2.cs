/*
 * Hosts the advanced scan settings dialog, which pairs a category table with a placeholder area
 * whose content is swapped for the settings view of the chosen category. InitializeViews first
 * builds one child view controller for each category found in the view model's viewModelDic. It
 * keeps those controllers in a list and their views under the view model type name, then wires the
 * table's delegate and data source to the category collection. Selecting a row sets
 * SelectedSettingCategoryItem on the view model, then looks up the view stored for the type name
 * of ViewModel.CurrentViewModel and puts it in place of the one shown. OK, Cancel and Reset are
 * bound to view model commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog
{
    /// <summary>
    /// 詳細なスキャン設定ダイアログのViewController
    /// </summary>
    [Register("AdvancedScanSettingDialogViewController")]
    public class AdvancedScanSettingDialogViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// 現在表示しているView
        /// </summary>
        NSView currentView;

        /// <summary>
        /// 設定項目Viewの辞書
        /// </summary>
        Dictionary<string, WeakReference<NSView>> viewDic = new Dictionary<string, WeakReference<NSView>>();

        /// <summary>
        /// 設定項目ViewControllerの保持
        /// </summary>
        List<object> childViewControllers = new List<object>();

        /// <summary>
        /// Constructor
        /// </summary>
        public AdvancedScanSettingDialogViewController(IntPtr handle) : base(handle)
        {
            // Note: this .ctor should not contain any initialization logic.
             Initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        [Export("initWithCoder:")]
        public AdvancedScanSettingDialogViewController(NSCoder coder) : base(coder)
        {
            // Note: this .ctor should not contain any initialization logic.
             Initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AdvancedScanSettingDialogViewController() : base("AdvancedScanSettingDialogView", NSBundle.MainBundle)
        {
            // Initialize is empty, so no constructor does any setup; the work happens in the
            // InitializeViews and SetBindings overrides.
            Initialize();
        }

        /// <summary>
        /// NSViewControllerの初期化
        /// </summary>
        void Initialize()
        {	
        }

        /// <summary>
        /// Viewの取得
        /// </summary>
        public new AdvancedScanSettingDialogView View
        {
            get
            {
                // Direct cast to the dialog's own view type, which provides the
                // ReplacePlaceHolderView used by the selection callback; a base view of another
                // type throws InvalidCastException.
                return (AdvancedScanSettingDialogView)base.View;
            }
        }

        /// <summary>
        /// ViewModelの取得・設定
        /// </summary>
        /// <value>The ViewModel.</value>
        public new AdvancedScanSettingViewModel ViewModel
        {
            get
            {
                // A base ViewModel of another type throws InvalidCastException here, while a null
                // one returns null.
                return (AdvancedScanSettingViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// Indicates whether the window in which this ViewController is set is Dialog or not.
        /// </summary>
        protected override bool IsDialogViewController => true;

        /// <summary>
        /// 初期化処理
        /// </summary>
        protected override void InitializeViews()
        {
            // InitializeDic must run before a row is selected below, because the selection
            // callback looks its views up in viewDic; if the dictionary is empty, the placeholder
            // view simply stays.
            InitializeDic();
            ScrollView.ScrollEnable = false;
            OKButton.Title = Strings.APP_OK_FUNCTION;
            CancelButton.Title = Strings.APP_CANCEL_FUNCTION;
            ResetButton.Title = Strings.APP_REVERT_TO_DEFAULT_FUNCTION;

            // The callback below runs on every selection change the delegate reports, including
            // the one from SelectRow(0) at the end of this method.
            CategoryTableView.Delegate = new AdvancedScanSettingCategoryTableViewDelegate(
                                             ViewModel.AdvancedScanSettingCategoryDisplayObjectCollection,
                                             () =>
                                             {
                                                 // The collection is copied to a list and indexed by
                                                 // the selected row; SelectedRow is -1 when nothing
                                                 // is selected, which is not a valid index, and empty
                                                 // selection is turned off once row 0 is selected.
                                                 var selectedItem = ViewModel.AdvancedScanSettingCategoryDisplayObjectCollection.ToList()[(Int32)CategoryTableView.SelectedRow];
                                                 ViewModel.SelectedSettingCategoryItem = selectedItem;
                                                 WeakReference<NSView> weakRef = null;
                                                 NSView view = null;

                                                 // The key lookup and the weak reference must both
                                                 // succeed, otherwise the shown view stays as it is;
                                                 // for example, a CurrentViewModel of type
                                                 // ScanDocumentCorrectionSettingViewModel finds the
                                                 // entry InitializeDic added under that nameof key.
                                                 if (viewDic.TryGetValue(ViewModel.CurrentViewModel.GetType().Name, out weakRef) && weakRef.TryGetTarget(out view))
                                                 {
                                                     // The outgoing view is the one recorded last, and
                                                     // the new one is recorded right after, so the next
                                                     // selection replaces this one.
                                                     View.ReplacePlaceHolderView(currentView, view);
                                                     currentView = view;
                                                 }
                                             });
            CategoryTableView.DataSource = new AdvancedScanSettingCategoryTableViewDataSource(ViewModel.AdvancedScanSettingCategoryDisplayObjectCollection);
            // The placeholder from the nib is the first view to be replaced, so this must be set
            // before SelectRow, which can trigger the callback.
            currentView = PHCurrentView;
            // Opens the dialog on the first category.
            CategoryTableView.SelectRow(0, false);
            // Set after the first selection so the user cannot clear it, which keeps SelectedRow
            // at 0 or above for the callback.
            CategoryTableView.AllowsEmptySelection = false;
        }

        /// <summary>
        /// Called when the view controller's view has been fully transitioned onto the screen. (macOS 10.10)
        /// </summary>
        public override void ViewDidAppear()
        {
            base.ViewDidAppear();
            // Gives keyboard focus to the category list once the window is on screen.
            CategoryTableView.Window.MakeFirstResponder(CategoryTableView);
        }

        /// <summary>
        /// ViewModelからBind
        /// </summary>
        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<AdvancedScanSettingDialogViewController, AdvancedScanSettingViewModel>();

            set.Bind(OKButton).To(vm => vm.OKCommand);
            set.Bind(CancelButton).To(vm => vm.CancelCommand);
            set.Bind(ResetButton).To(vm => vm.ResetCommand);

            // Apply activates the three command bindings; without it the buttons stay unbound.
            set.Apply();
        }

        /// <summary>
        /// A controller is created for each of the three categories even when no view model exists
        /// for it, but it is only kept, and its view registered, when viewModelDic has an entry.
        /// Each entry is cast to the concrete view model type. Keys are view model class names,
        /// matching the lookup on CurrentViewModel's type name, and a second run would throw
        /// ArgumentException from Add on the existing keys.
        /// </summary>
        void InitializeDic()
        {
            AdvancedScanSettingViewModelBase baseViewModel;

            // 基本設定
            var scanBasicSettingViewController = ViewUtil.CreateViewController<ScanBasicSettingViewModel, ScanBasicSettingViewController>();
            // baseViewModel is shared by all three lookups; TryGetValue sets it to null when a key
            // is absent, so a previous category's value is never carried over.
            ViewModel.viewModelDic.TryGetValue(AdvancedScanSettingCategory.BasicSetting, out baseViewModel);
            if (baseViewModel != null)
            {
                scanBasicSettingViewController.ViewModel = (ScanBasicSettingViewModel)baseViewModel;
                // Only a weak reference to the view is kept here; the child controller is held in
                // childViewControllers, which keeps its view alive with the dialog.
                childViewControllers.Add(scanBasicSettingViewController);
                // Reading View here loads the child's view from its nib; only a weak reference is
                // stored.
                viewDic.Add(nameof(ScanBasicSettingViewModel), new WeakReference<NSView>(scanBasicSettingViewController.View));
            }

            // 文章補正設定
            var scanDocumentCorrectionSettingViewController = ViewUtil.CreateViewController<ScanDocumentCorrectionSettingViewModel, ScanDocumentCorrectionSettingViewController>();
            ViewModel.viewModelDic.TryGetValue(AdvancedScanSettingCategory.DocumentCorrectionSetting, out baseViewModel);
            if (baseViewModel != null)
            {
                scanDocumentCorrectionSettingViewController.ViewModel = (ScanDocumentCorrectionSettingViewModel)baseViewModel;
                childViewControllers.Add(scanDocumentCorrectionSettingViewController);
                viewDic.Add(nameof(ScanDocumentCorrectionSettingViewModel), new WeakReference<NSView>(scanDocumentCorrectionSettingViewController.View));
            }

            // 画像補正設定
            var scanImageCorrectionSettingViewContoroller = ViewUtil.CreateViewController<ScanImageCorrectionSettingViewModel, ScanImageCorrectionSettingViewController>();
            ViewModel.viewModelDic.TryGetValue(AdvancedScanSettingCategory.ImageCorrectionSetting, out baseViewModel);
            // For image correction, ShouldShowColorTone is set to false on the view model before
            // the controller receives it.
            if (baseViewModel != null)
            {
                ((ScanImageCorrectionSettingViewModel)baseViewModel).ShouldShowColorTone = false;
                scanImageCorrectionSettingViewContoroller.ViewModel = (ScanImageCorrectionSettingViewModel)baseViewModel;
                childViewControllers.Add(scanImageCorrectionSettingViewContoroller);
                viewDic.Add(nameof(ScanImageCorrectionSettingViewModel), new WeakReference<NSView>(scanImageCorrectionSettingViewContoroller.View));
            }
        }

        /// <summary>
        /// Outlets connected from the nib; ReleaseDesignerOutlets disposes each one and sets it to
        /// null.
        /// </summary>
        [Outlet]
        NSButton CancelButton { get; set; }

        [Outlet]
        NSTableView CategoryTableView { get; set; }

        [Outlet]
        NSButton OKButton { get; set; }

        [Outlet]
        NSView PHCurrentView { get; set; }

        [Outlet]
        NSButton ResetButton { get; set; }

        [Outlet]
        CustomScrollView ScrollView { get; set; }

        /// <summary>
        /// Each outlet is disposed only if still set and is then nulled, so a second call skips
        /// those already released.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }

            if (CategoryTableView != null)
            {
                CategoryTableView.Dispose();
                CategoryTableView = null;
            }

            if (OKButton != null)
            {
                OKButton.Dispose();
                OKButton = null;
            }

            if (PHCurrentView != null)
            {
                PHCurrentView.Dispose();
                PHCurrentView = null;
            }

            if (ResetButton != null)
            {
                ResetButton.Dispose();
                ResetButton = null;
            }

            if (ScrollView != null)
            {
                ScrollView.Dispose();
                ScrollView = null;
            }
        }

        /// <summary>
        /// Table delegate that fills each row's cell from the category collection and forwards
        /// every selection change to the callback given by the dialog.
        /// </summary>
        class AdvancedScanSettingCategoryTableViewDelegate : NSTableViewDelegate
        {
            ObservableCollection<Core.DisplayObjects.AdvancedScanSettingCategoryDisplayObject> categoryList;

            Action selectionDidChange;

            public AdvancedScanSettingCategoryTableViewDelegate(ObservableCollection<Core.DisplayObjects.AdvancedScanSettingCategoryDisplayObject> categoryList, Action selectionDidChange)
            {
                this.categoryList = categoryList;
                this.selectionDidChange = selectionDidChange;
            }

            [Export("tableViewSelectionDidChange:")]
            public override void SelectionDidChange(NSNotification notification)
            {
                selectionDidChange();
            }

            [Export("tableView:viewForTableColumn:row:")]
            public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
            {
                // The item at this row supplies the cell text through DisplayName; the collection
                // is copied to a list on each call.
                var item = categoryList.ToList()[(Int32)row];
                // The cell is made from the table using the identifier "Cell"; the as cast yields
                // null when that view is not an NSTableCellView.
                var cell = tableView.MakeView("Cell", this) as NSTableCellView;
                cell.TextField.StringValue = item.DisplayName;

                return cell;
            }
        }

        class AdvancedScanSettingCategoryTableViewDataSource : NSTableViewDataSource
        {
            ObservableCollection<Core.DisplayObjects.AdvancedScanSettingCategoryDisplayObject> categoryList;

            public AdvancedScanSettingCategoryTableViewDataSource(ObservableCollection<Core.DisplayObjects.AdvancedScanSettingCategoryDisplayObject> categoryList)
            {
                this.categoryList = categoryList;
            }

            [Export("numberOfRowsInTableView:")]
            public override nint GetRowCount(NSTableView tableView)
            {
                // The row count is read from the same collection the delegate and selection
                // callback index, so row numbers map directly to items.
                return categoryList.ToList().Count;
            }
        }
    }
}
