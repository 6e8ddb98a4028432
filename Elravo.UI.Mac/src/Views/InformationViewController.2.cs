/*
 * Shows a dialog with a table of information categories and swaps the content area to the view
 * that belongs to the chosen category. The table's delegate and data source both read the view
 * model's category collection. On each selection change, the delegate calls back into a closure
 * that stores the selected item on the view model. The closure then looks up the cached view for
 * the view model's current information view model by its type name. The view now in the content
 * area is tracked in currentView, so each swap replaces the one before it.
 */
using System;
using System.Collections.Generic;
using AppKit;
using System.Linq;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.Controls;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// 製品情報コントローラー
	/// </summary>
    [Register("InformationViewController")]
    public partial class InformationViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// View now occupying the content slot; it starts as the PHCurrentInformationView
        /// placeholder, and each category switch needs it to know which view to swap out.
        /// </summary>
        private NSView currentView;
		/// <summary>
		/// 表示項目によって変化する要素のディクショナリ
		/// </summary>
		/// <remarks>
		/// 単一キーで複数の値が必要になった為、設計を意図的に無視してこんな感じになっています。
		/// NSViewのキャッシュに弱参照を使用しております。
		/// 詳しくは以下のURLに。
		/// https://developer.xamarin.com/guides/ios/advanced_topics/garbage_collection/
		/// </remarks>
		private Dictionary<string, WeakReference<NSView>> viewDic;

        // Called when created from unmanaged code
        public InformationViewController(IntPtr handle)
            : base(handle)
        {
            // Keys come from nameof, so they match the GetType().Name lookup in the selection
            // handler only when the current view model's runtime type is exactly one of these two
            // types; a subclass or any other type finds no entry and leaves the shown view as it
            // is. Values are weak references, so a view may already be gone when it is looked up.
            this.viewDic = new Dictionary<string, WeakReference<NSView>>()
            {
                {nameof(ScanKeySettingManagementViewModel), CreateWeakReference<ScanKeySettingManagementViewModel, Views.Parts.ScanKeySettingManagementViewController>()},
                {nameof(OtherInfomationViewModel), CreateWeakReference<OtherInfomationViewModel, Views.Parts.OtherInfomationViewController>()},
            };

            this.Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public InformationViewController(NSCoder coder)
            : base(coder)
        {
            // Same two entries as the handle constructor, because an instance built from a XIB
            // takes this path instead.
            this.viewDic = new Dictionary<string, WeakReference<NSView>>()
            {
                { nameof(ScanKeySettingManagementViewModel), CreateWeakReference<ScanKeySettingManagementViewModel, Views.Parts.ScanKeySettingManagementViewController>() },
                { nameof(OtherInfomationViewModel), CreateWeakReference<OtherInfomationViewModel, Views.Parts.OtherInfomationViewController>() },
            };
            this.Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        // Typed view accessor
        public new InformationView View { get { return (InformationView)base.View; } }

        // Typed view model accessor
        public new InformationViewModel ViewModel { get { return (InformationViewModel)base.ViewModel; } set { base.ViewModel = value; } }

        /// <summary>
        /// ダイアログViewControllerであるか
        /// </summary>
        protected override bool IsDialogViewController { get { return true; } }

        /// <summary>
        /// View初期化処理
        /// </summary>
        protected override void InitializeViews()
        {
            // スクロールバーの機能が同様に負荷がかかっている可能性があるため使用しない.
            InformationScrollView.ScrollEnable = false;

			// インスタンス化
			this.InformationCategoryTableView.Delegate = new InformationCategoryTableViewDelegate(this.ViewModel.InformationCategoryDisplayObjectCollection, () =>
            {
                // Once AllowsEmptySelection is false, SelectedRow is never -1 here, so it indexes
                // a fresh list copy of the collection directly; for example, row 1 picks the
                // second category.
                var selected = this.ViewModel.InformationCategoryDisplayObjectCollection.ToList()[(int)this.InformationCategoryTableView.SelectedRow];
				this.ViewModel.SelectedInformationCategoryItem = selected;

                var dicItem = default(WeakReference<NSView>);
                var beforeView = default(NSView);
                // CurrentInformationViewModel is read after the selected item is assigned, so it
                // reflects whatever the view model sets in reaction to the new selection; if it is
                // an OtherInfomationViewModel, the key is "OtherInfomationViewModel" and that
                // entry's view is used.
                if(this.viewDic.TryGetValue(this.ViewModel.CurrentInformationViewModel.GetType().Name, out dicItem))
                {
                    // If the weak target has been collected, nothing is swapped and the previous
                    // view stays visible.
                    if(dicItem.TryGetTarget(out beforeView))
                    {
                        // Puts the cached view in place of the tracked current view inside
                        // this.View, then records it, so the next switch replaces this view rather
                        // than the placeholder.
                        ViewUtil.ReplacePlaceHolderView(this.View, this.currentView, beforeView);
                        this.currentView = beforeView;
					}
                }
            });

			// Data source and delegate get the same collection instance, so the row count and the
			// cell built for each row come from one list.
			this.InformationCategoryTableView.DataSource = new InformationCategoryTableViewDataSource(this.ViewModel.InformationCategoryDisplayObjectCollection);

            // The placeholder is recorded as current before row 0 is selected, so the first swap
            // has a view to replace.
            this.currentView = this.PHCurrentInformationView;
            this.InformationCategoryTableView.SelectRow(0, false);
            // Set after row 0 is selected so the table always keeps one row selected, which the
            // selection handler relies on when it indexes by SelectedRow.
            this.InformationCategoryTableView.AllowsEmptySelection = false;

			// 境界線の表示
			this.BorderTopView.WantsLayer = true;
			// Each border view is made layer-backed first so its Layer exists before its
			// background is set to the Colors.BorderLine string converted to a color by ColorUtil.
			this.BorderTopView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
			this.BorderBottomView.WantsLayer = true;
			this.BorderBottomView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
			this.BorderLeftView.WantsLayer = true;
			this.BorderLeftView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
			this.BorderRightView.WantsLayer = true;
			this.BorderRightView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
		}

        /// <summary>
        /// Binding設定処理
        /// </summary>
        protected override void SetBindings()
        {
            // No bindings are added; the table delegate and the selection handler drive the
            // content instead.
            var bindingSet = this.CreateBindingSet<InformationViewController, InformationViewModel>();

            bindingSet.Apply();
        }

        /// <summary>
        /// Calls the base first, then makes the category table first responder of its window, so
        /// keyboard input reaches the table once the dialog is shown.
        /// </summary>
        public override void ViewDidAppear()
        {
            base.ViewDidAppear();

			// Tableview has viewController as First Responder
			this.InformationCategoryTableView.Window.MakeFirstResponder(this.InformationCategoryTableView);
        }

        [Outlet]
        private NSView BorderBottomView { get; set; }

        [Outlet]
        private NSView BorderLeftView { get; set; }

        [Outlet]
        private NSView BorderRightView { get; set; }

        [Outlet]
        private NSView BorderTopView { get; set; }

        [Outlet]
        private NSTableView InformationCategoryTableView { get; set; }

        /// <summary>
        /// Scrolling on this view is switched off in InitializeViews through ScrollEnable.
        /// </summary>
        [Outlet]
        private Custom.CustomScrollView InformationScrollView { get; set; }

        /// <summary>
        /// Placeholder that holds the content area until the first category view replaces it.
        /// </summary>
        [Outlet]
        private NSView PHCurrentInformationView { get; set; }

        /// <summary>
        /// Disposes each outlet that is set and clears it to null; the null checks make a second
        /// call do nothing.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (this.BorderTopView != null)
            {
                this.BorderTopView.Dispose();
                this.BorderTopView = null;
            }

            if (this.BorderBottomView != null)
            {
                this.BorderBottomView.Dispose();
                this.BorderBottomView = null;
            }

            if (this.BorderLeftView != null)
            {
                this.BorderLeftView.Dispose();
                this.BorderLeftView = null;
            }

            if (this.BorderRightView != null)
            {
                this.BorderRightView.Dispose();
                this.BorderRightView = null;
            }

            if (this.InformationCategoryTableView != null)
            {
                this.InformationCategoryTableView.Dispose();
                this.InformationCategoryTableView = null;
            }

            if (this.InformationScrollView != null)
            {
                this.InformationScrollView.Dispose();
                this.InformationScrollView = null;
            }

            if (this.PHCurrentInformationView != null)
            {
                this.PHCurrentInformationView.Dispose();
                this.PHCurrentInformationView = null;
            }
        }

		/// <summary>
		/// 製品情報種別ビュー
		/// </summary>
		class InformationCategoryTableViewDelegate : NSTableViewDelegate
		{
			/// <summary>
			/// Constructor
			/// </summary>
			public InformationCategoryTableViewDelegate(System.Collections.ObjectModel.ObservableCollection<Core.DisplayObjects.InformationCategoryDisplayObject> categoryList, System.Action selectionDidChange)
			{
				this.categoryList = categoryList;
				this.selectionDidChange = selectionDidChange;
			}

			/// <summary>
			/// Same collection instance the data source counts, so the row indexes passed here stay
			/// within its bounds.
			/// </summary>
			private System.Collections.ObjectModel.ObservableCollection<Core.DisplayObjects.InformationCategoryDisplayObject> categoryList;
			private System.Action selectionDidChange;

			/// <summary>
			/// セルが選択された場合
			/// </summary>
			[Export("tableViewSelectionDidChange:")]
			public override void SelectionDidChange(NSNotification notification)
			{
				// Hands every selection change to the controller's closure; the notification
				// argument is not used.
				this.selectionDidChange.Invoke();
			}

			// テーブル内のセルデータ取得
			[Export("tableView:viewForTableColumn:row:")]
			public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
			{
				// 対象のセルを取得
				var item = this.categoryList.ToList()[(int)row];
				// Cellを再利用
				var view = tableView.MakeView("Cell", this) as NSTableCellView;
				// 値をセット
				view.TextField.StringValue = item.DisplayName;
				// 返却
				return view;
			}
		}

		/// <summary>
		/// 製品情報種別データビュー
		/// </summary>
		class InformationCategoryTableViewDataSource : NSTableViewDataSource
		{
			public InformationCategoryTableViewDataSource(System.Collections.ObjectModel.ObservableCollection<Core.DisplayObjects.InformationCategoryDisplayObject> categoryList)
			{
				this.categoryList = categoryList;
			}
			private System.Collections.ObjectModel.ObservableCollection<Core.DisplayObjects.InformationCategoryDisplayObject> categoryList;

			[Export("numberOfRowsInTableView:")]
			public override nint GetRowCount(NSTableView tableView)
			{
				// Counts a list copy of the collection; this count bounds the row indexes that
				// GetViewForItem receives.
				return this.categoryList.ToList().Count;
			}
		}
    }
}
