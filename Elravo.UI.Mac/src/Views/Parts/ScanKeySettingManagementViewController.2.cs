/*
 * Hosts a scan-key settings panel whose content is chosen when InitializeViews runs. Each
 * constructor prebuilds two child views keyed by view-model type name. The runtime type name of
 * ViewModel.ScanKeySettingHistoryView picks one of them. If IsCurrentDeviceGridShow is true, a
 * current-device controller is built on the nested ScanKeySettingCurrentDeviceViewModel. Its view
 * replaces PHCurrentView, and the chosen view replaces PHOtherView inside the box's first subview.
 * Otherwise the chosen view replaces PHEmptyView in the box itself. SetBindings applies an empty
 * binding set.
 */
using System;
using System.Collections.Generic;
using Foundation;
using AppKit;
using System.CodeDom.Compiler;
using Elravo.UI.Core.ViewModels;
using CoreGraphics;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Views;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.Strings;
using Elravo.UI.Mac.Views.Base;
using MvvmCross.Platform;
using Elravo.UI.Core.Common;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register("ScanKeySettingManagementViewController")]
	public partial class ScanKeySettingManagementViewController : ElravoViewControllerBase
    {
        #region 変数
        /// <summary>
        /// ViewModel辞書
        /// </summary>
		Dictionary<string, NSView> viewDic;

        #endregion

        #region Constructors

        // Called when created from unmanaged code
        public ScanKeySettingManagementViewController(IntPtr handle) : base(handle)           
		{
            // Both child views are built eagerly, keyed by view-model type name, so the lookup in
            // InitializeViews can choose one.
            this.viewDic = new Dictionary<string, NSView>() {
                { typeof(ScanKeySettingEmptyViewModel).Name, ViewUtil.CreateViewController<ScanKeySettingEmptyViewModel, ScanKeySettingEmptyViewController>().View},
                { typeof(ScanKeySettingOtherDeviceViewModel).Name, ViewUtil.CreateViewController<ScanKeySettingOtherDeviceViewModel, ScanKeySettingOtherDeviceViewController>().View},
            };
            this.Initialize();
        }

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public ScanKeySettingManagementViewController(NSCoder coder) : base(coder)
		{
            // Builds the same map as the handle constructor, so viewDic is set whichever
            // constructor runs; a null map would make the lookup in InitializeViews throw.
            this.viewDic = new Dictionary<string, NSView>() {
                { typeof(ScanKeySettingEmptyViewModel).Name, ViewUtil.CreateViewController<ScanKeySettingEmptyViewModel, ScanKeySettingEmptyViewController>().View},
                { typeof(ScanKeySettingOtherDeviceViewModel).Name, ViewUtil.CreateViewController<ScanKeySettingOtherDeviceViewModel, ScanKeySettingOtherDeviceViewController>().View},
            };
       
            this.Initialize();
        }

        // Shared initialization code
        void Initialize()
		{
        }
        #endregion

        #region "プロパティ"

        //strongly typed view accessor
        public new ScanKeySettingManagementView View
        {
            get
            {
                // The cast throws InvalidCastException if the loaded root view is not a
                // ScanKeySettingManagementView.
                return (ScanKeySettingManagementView)base.View;
            }
        }

        /// <summary>
        /// ViewModel
        /// </summary>
        public new ScanKeySettingManagementViewModel ViewModel
        {
            get
            {
                // Assigning a view model of another type makes this getter throw on the next read.
                return (ScanKeySettingManagementViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        protected override bool IsDialogViewController {
            get
            {
                return false;
            }
        }

        #endregion

        #region "データの画面表示"

        /// <summary>
        /// Nothing is placed when the history view-model's type name has no entry; the
        /// placeholders then stay as laid out in the XIB.
        /// </summary>
        protected override void InitializeViews()
        {
            NSView innerView = null;
         
            // GetType().Name is the simple name without namespace, matching the typeof(...).Name
            // keys; a subclass of either view model has its own name and misses. A null
            // ScanKeySettingHistoryView throws here.
            if (this.viewDic.TryGetValue(this.ViewModel.ScanKeySettingHistoryView.GetType().Name, out innerView))
            {
                if (this.ViewModel.IsCurrentDeviceGridShow)
                {
                    // 選択機器(placeholderCurrentView)
                    var currentController = ViewUtil.CreateViewController<ScanKeySettingCurrentDeviceViewModel, ScanKeySettingCurrentDeviceViewController>();
                    // The nested view model is assigned before View is first read, so the child
                    // view loads with it already in place.
                    currentController.ViewModel = this.ViewModel.ScanKeySettingCurrentDeviceViewModel;
                    var currentView = currentController.View;
                    
                    // In this branch the placeholders sit inside the box's first subview, not the
                    // box itself; an empty Subviews array throws IndexOutOfRangeException.
                    ViewUtil.ReplacePlaceHolderView(this.BoxView.Subviews[0], this.PHCurrentView, currentView);
                    // その他機器(placeholderOtherView)
                    ViewUtil.ReplacePlaceHolderView(this.BoxView.Subviews[0], this.PHOtherView, innerView);

                }
                else {
                    // Without the current-device grid, the chosen view fills the single
                    // PHEmptyView placeholder directly in the box.
                    ViewUtil.ReplacePlaceHolderView(this.BoxView, this.PHEmptyView, innerView);
                }
            }

            
        }

        #endregion

        #region "各種振る舞い"
        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<ScanKeySettingManagementViewController, ScanKeySettingManagementViewModel>();
            // No bindings are declared, so Apply binds nothing; this panel's content comes from
            // InitializeViews alone.
            bindingSet.Apply();
        }

        #endregion

        #region "プライベートメソッド"
        /// <summary>
        /// Grows rect by height while keeping origin and width; for example (0, 0, 100, 50) with
        /// height 20 gives (0, 0, 100, 70), and a negative height shrinks it.
        /// </summary>
        private CGRect GetEmptyViewCGRect(CGRect rect,nfloat height)
        {
            return new CGRect(rect.X, rect.Y, rect.Width, rect.Height + height);
        }
        #endregion
    }
}
