/*
 * Runs the information screen, where a category table chooses which of five preloaded child pages
 * fills the content area. The table's delegate and data source both read the view model's category
 * collection. On each selection change, the delegate callback stores the selected item in the view
 * model, looks up the page for the view model's current information view model and swaps it into
 * the slot tracked by currentView. The first selected row is the view model's selected item, or
 * row 0 when that item is not in the collection.
 */
using System;
using Foundation;
using AppKit;
using CoreGraphics;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using Elravo.UI.Mac.Views.Parts;
using MvvmCross.Binding.BindingContext;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Elravo.UI.Core.DisplayObjects;
using ElravoUIResourcesPCLOEMControlsColors = Elravo.UI.Resources.PCL.OEM.Controls.Colors;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// MvvmCross presents this controller as content, even though IsDialogViewController reports
    /// true.
    /// </summary>
    [MvxContentPresentation]
    [Register("InformationViewController")]
    public class InformationViewController : ElravoViewControllerBase
    {
        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            // The command runs only if CanExecute allows it, and only on the first appearance.
            if (ViewModel.ViewLoadedCommand.CanExecute())
            {
                ViewModel.ViewLoadedCommand.Execute();
            }
        }

        #region メンバ
        /// <summary>
        /// Pages are keyed by the exact type name of their view model. All five child controllers
        /// are created with this controller, and their views are held here. A view model type
        /// missing from this table leaves the current page in place.
        /// </summary>
        private Dictionary<string, NSView> viewDic = new()
        {
            {"GuidanceViewModel" , ViewUtil.CreateViewController<GuidanceViewModel, ProductInformationViewController>().View },
            {"AccountInformationViewModel" , ViewUtil.CreateViewController<AccountInformationViewModel, AccountInformationViewController>().View },
            {"WorkflowManagementViewModel" , ViewUtil.CreateViewController<WorkflowManagementViewModel, WorkflowManagementViewController>().View },
            {"ScanKeySettingManagementViewModel" , ViewUtil.CreateViewController<ScanKeySettingManagementViewModel, ScanKeySettingManagementViewController>().View },
            {"GeneralInformationViewModel" ,  ViewUtil.CreateViewController<GeneralInformationViewModel, OtherInfomationViewController>().View }
        };

        /// <summary>
        /// Holds the view that currently fills the page slot. The next replacement swaps this view
        /// out; it starts as the PHCurrentInformationView placeholder.
        /// </summary>
        private NSView currentView;
        #endregion

        #region コンストラクタ
        public InformationViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public InformationViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads "InformationView" from the main bundle. The viewDic field initializer runs before
        /// this body, so the five child controllers already exist.
        /// </summary>
        public InformationViewController() : base("InformationView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }
        #endregion

        #region プロパティ
        public new InformationView View
        {
            get
            {
                return (InformationView)base.View;
            }
        }

        public new InformationViewModel ViewModel
        {
            get
            {
                return (InformationViewModel)base.ViewModel;
            }

            set
            {
                base.ViewModel = value;
            }
        }

        protected override bool IsDialogViewController => true;
        #endregion

        #region ElravoViewControllerBase のオーバーライド

        protected override void InitializeViews()
        {
            InformationScrollView.ScrollEnable = false;
            InformationCategoryTableView.Delegate = new InformationCategoryTableViewDelegate(ViewModel.InformationCategoryDisplayObjectCollection, () =>
                {
                    // SelectedRow indexes a fresh list copy of the collection, so table rows and
                    // collection items must stay in the same order. A SelectedRow of -1 would
                    // throw here, and empty selection is turned off below.
                    InformationCategoryDisplayObject selectedItem = ViewModel.InformationCategoryDisplayObjectCollection.ToList()[(int)InformationCategoryTableView.SelectedRow];
                    ViewModel.SelectedInformationCategoryItem = selectedItem;

                    // The page is chosen by CurrentInformationViewModel, read after the selected
                    // item is set. If the lookup fails, nothing is replaced.
                    if (viewDic.TryGetValue(ViewModel.CurrentInformationViewModel.GetType().Name, out NSView nSView) == true)
                    {
                        // The view's placeholder method puts nSView where currentView was.
                        // currentView is then updated, so the next change replaces this page
                        // rather than the original placeholder.
                        View.ReplacePlaceHolderView(currentView, nSView);
                        currentView = nSView;
                    }
                }
            );

            // The data source shares the delegate's collection, so row counts and row indexes
            // refer to the same items.
            InformationCategoryTableView.DataSource = new InformationCategoryTableViewDataSource(ViewModel.InformationCategoryDisplayObjectCollection);
            // currentView must point at the placeholder before the first row is selected, because
            // a selection change uses it as the view to replace.
            currentView = PHCurrentInformationView;
            // IndexOf gives -1 when the selected item is null or not in the collection, and row 0
            // is then chosen. For example, with five categories and the selected item at position
            // 3, row 3 is selected; with no selected item, row 0 is selected.
            int selectIndex = ViewModel.InformationCategoryDisplayObjectCollection.ToList().IndexOf(ViewModel.SelectedInformationCategoryItem);
            InformationCategoryTableView.SelectRow(selectIndex == -1 ? 0 : selectIndex, false);
            // Once a row is selected the user cannot clear it, so SelectedRow stays a valid index
            // for the callback above.
            InformationCategoryTableView.AllowsEmptySelection = false;

            // Layer backing is turned on first, because Layer exists only after WantsLayer is
            // true.
            BorderRightView.WantsLayer = true;
            BorderRightView.Layer.BackgroundColor = ElravoUIResourcesPCLOEMControlsColors.CategoryListBorderColor.ConvertNSColorFromString().CGColor;

            // Fills the navigation placeholder from the view model's navigation stack view model.
            ReplacePlaceHolderView(PHNavigationStackView, ViewModel.NavigationStackViewModel);


            View.BackgroundColor = ElravoUIResourcesPCLOEMControlsColors.MainBackground.ConvertNSColorFromString();
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<InformationViewController, InformationViewModel>();

            // Binds the table's selected row to the view model's selected item, alongside the
            // delegate callback that also sets this item.
            set.Bind(InformationCategoryTableView)
                .For(v => v.SelectedRow)
                .To(vm => vm.SelectedInformationCategoryItem);

            set.Apply();
        }

        #endregion
        public override void ViewDidAppear()
        {
            base.ViewDidAppear();

            // Window is null while the view is not in a window. Making the table first responder
            // lets it take keyboard input such as arrow keys each time the view appears.
            if (InformationCategoryTableView.Window is not null)
            {
                InformationCategoryTableView.Window.MakeFirstResponder(InformationCategoryTableView);
            }
        }

        #region Outlets

        [Outlet]
        NSView BorderRightView { get; set; }

        [Outlet]
        NSTableView InformationCategoryTableView { get; set; }

        [Outlet]
        CustomScrollView InformationScrollView { get; set; }

        [Outlet]
        NSView PHCurrentInformationView { get; set; }

        [Outlet]
        NSView PHNavigationStackView { get; set; }

        /// <summary>
        /// Disposes each of the five outlets and clears it, skipping any that is already null.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (PHNavigationStackView != null)
            {
                PHNavigationStackView.Dispose();
                PHNavigationStackView = null;
            }

            if (BorderRightView != null)
            {
                BorderRightView.Dispose();
                BorderRightView = null;
            }

            if (InformationCategoryTableView != null)
            {
                InformationCategoryTableView.Dispose();
                InformationCategoryTableView = null;
            }

            if (InformationScrollView != null)
            {
                InformationScrollView.Dispose();
                InformationScrollView = null;
            }

            if (PHCurrentInformationView != null)
            {
                PHCurrentInformationView.Dispose();
                PHCurrentInformationView = null;
            }
        }

        #endregion

        #region 内部クラス
        /// <summary>
        /// Table delegate that builds each row's cell from the category list and forwards every
        /// selection change to the callback the controller supplies.
        /// </summary>
        class InformationCategoryTableViewDelegate : NSTableViewDelegate
        {
            private ObservableCollection<InformationCategoryDisplayObject> categoryList;
            private Action selectionDidChange;

            public InformationCategoryTableViewDelegate(ObservableCollection<InformationCategoryDisplayObject> categoryList, Action selectionDidChange)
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
                InformationCategoryDisplayObject category = categoryList.ToList()[(int)row];
                // The table must hold a cell view with identifier "Cell" of type NSTableCellView
                // that has a TextField; the row's DisplayName becomes its text.
                NSTableCellView cell = tableView.MakeView("Cell", this) as NSTableCellView;

                cell.TextField.StringValue = category.DisplayName;

                return cell;
            }
        }

        /// <summary>
        /// Reports the row count as the number of categories, read from the same collection the
        /// delegate uses, so each row index maps to one item.
        /// </summary>
        class InformationCategoryTableViewDataSource : NSTableViewDataSource
        {
            private ObservableCollection<InformationCategoryDisplayObject> categoryList;


            public InformationCategoryTableViewDataSource(ObservableCollection<InformationCategoryDisplayObject> categoryList)
            {
                this.categoryList = categoryList;
            }

            [Export("numberOfRowsInTableView:")]
            public override nint GetRowCount(NSTableView tableView)
            {
                return categoryList.ToList().Count;
            }
        }
        #endregion
    }

}
