/*
 * Builds the scan-key management panel by choosing which child view goes into designer
 * placeholders. The empty-state and other-device views are built up front and indexed by
 * view-model type name. InitializeViews picks one by the runtime type name of
 * ViewModel.ScanKeySettingHistoryView. When IsCurrentDeviceGridShow is true, a newly created
 * current-device view and the chosen view fill two placeholders inside the box. Otherwise the
 * chosen view alone replaces the empty placeholder.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register( "ScanKeySettingManagementViewController" )]
    public partial class ScanKeySettingManagementViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Both child views are built when this controller is constructed and are keyed by
        /// view-model type name. The dictionary holds weak references, while childViews keeps
        /// both views alive for the lifetime of this controller.
        /// </summary>
        readonly NSView[] childViews =
        {
            ViewUtil.CreateViewController<ScanKeySettingEmptyViewModel, ScanKeySettingEmptyViewController>().View,
            ViewUtil.CreateViewController<ScanKeySettingOtherDeviceViewModel, ScanKeySettingOtherDeviceViewController>().View
        };

        /// <summary>
        /// Keys come from nameof, so a lookup matches only when the history view model's runtime
        /// type has exactly that short name. A subclass finds nothing.
        /// </summary>
        Dictionary<string, WeakReference<NSView>> viewDic = new Dictionary<string, WeakReference<NSView>>();

        public ScanKeySettingManagementViewController( NativeHandle handle ) : base( handle )
        {
            Initialize();
        }

        [Export( "initWithCoder:" )]
        public ScanKeySettingManagementViewController( NSCoder coder ) : base( coder )
        {
            Initialize();
        }

        public ScanKeySettingManagementViewController()
            : base( "ScanKeySettingManagementView", NSBundle.MainBundle )
        {
            Initialize();
        }

        /// <summary>
        /// Runs after the field initializers, so childViews is already filled, and every
        /// constructor calls it. The indexer overwrites a repeated key instead of throwing.
        /// </summary>
        void Initialize()
        {
            viewDic[nameof( ScanKeySettingEmptyViewModel )] = new ( childViews[0] );
            viewDic[nameof( ScanKeySettingOtherDeviceViewModel )] = new ( childViews[1] );
        }

        public new ScanKeySettingManagementView View
        {
            get => (ScanKeySettingManagementView)base.View;
        }

        public new ScanKeySettingManagementViewModel ViewModel
        {
            get => (ScanKeySettingManagementViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => false;

        /// <summary>
        /// If the type name is not found or the weak target is gone, no child view is placed and
        /// only the background is set. For example, a ScanKeySettingOtherDeviceViewModel instance
        /// gives that key, and so childViews[1].
        /// </summary>
        protected override void InitializeViews()
        {
            // 表示するビューの決定
            if(viewDic.TryGetValue( ViewModel.ScanKeySettingHistoryView.GetType().Name, out var weakRefview ) &&
                weakRefview.TryGetTarget( out NSView view ) )
            {
                if(ViewModel.IsCurrentDeviceGridShow)
                {
                    // 現在のデバイス + 投入可能デバイス
                    var currentDeviceViewController = ViewUtil.CreateViewController<ScanKeySettingCurrentDeviceViewModel, ScanKeySettingCurrentDeviceViewController>();
                    // Hands the child the current-device view model held by this management view
                    // model, so both show the same instance.
                    currentDeviceViewController.ViewModel = ViewModel.ScanKeySettingCurrentDeviceViewModel;
                    var currentDeviceView = currentDeviceViewController.View;

                    // Both placeholders sit inside the first subview of BoxView, so that subview
                    // is the container here; the single-view branch below uses BoxView itself.
                    ViewUtil.ReplacePlaceHolderView( BoxView.Subviews[0], PHCurrentView, currentDeviceView );
                    ViewUtil.ReplacePlaceHolderView( BoxView.Subviews[0], PHOtherView, view );
                }
                else
                {
                    // 表示するビュー
                    ViewUtil.ReplacePlaceHolderView( BoxView, PHEmptyView, view );
                }
            }

            //背景色設定
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString( Colors.MainBackground );
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<ScanKeySettingManagementViewController, ScanKeySettingManagementViewModel>();
            set.Apply();
        }

        CGRect GetEmptyViewCGRect( CGRect rect, NFloat height )
        {
            return new CGRect( rect.X, rect.Y, rect.Width, rect.Height + height );
        }
    }
}
