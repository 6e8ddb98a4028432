/*
 * Controls the copy-settings panel loaded from the CopyCapabilitiesView xib and driven by
 * CopyCapabilitiesViewModel. When the base class runs InitializeViews, this controller colors the
 * root view, scroll view and divider, turns off scroll elasticity, and replaces four placeholder
 * views from the xib with child views built for sub-view-models of its own view model. SetBindings
 * then ties the default button to the reset command, and on first appearance the view model's load
 * command runs. For this to work, the view model must be assigned before the view loads.
 */
using System;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// コピー機能の設定を行う機能 View グループのビューコントローラー
    /// </summary>
    [Register("CopyCapabilitiesViewController")]
    public class CopyCapabilitiesViewController : ElravoViewControllerBase
    {
        public EventHandler ChangedEventHandler;

        public CopyCapabilitiesViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public CopyCapabilitiesViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the xib named CopyCapabilitiesView from the main bundle.
        /// </summary>
        public CopyCapabilitiesViewController() : base("CopyCapabilitiesView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        /// <summary>
        /// プロパティで実質 View を受け取ります。
        /// </summary>
        /// <value>The view.</value>
        public new CopyCapabilitiesView View
        {
            get
            {
                // This is a hard cast, so it throws if the xib's root view is not a
                // CopyCapabilitiesView.
                return (CopyCapabilitiesView)base.View;
            }
        }

        public new CopyCapabilitiesViewModel ViewModel
        {
            get
            {
                // This is also a hard cast, so the getter throws unless the assigned view model is
                // a CopyCapabilitiesViewModel.
                return (CopyCapabilitiesViewModel)base.ViewModel;
            }

            set
            {
                base.ViewModel = value;
            }
        }

        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        protected override void InitializeViews()
        {
            // 背景色と境界線の色を設定
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground);
            CopySettingScrollView.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground);

            // WantsLayer is turned on first, because the divider has a layer to color only once it
            // is layer-backed.
            HorizonalBorderLine.WantsLayer = true;
            HorizonalBorderLine.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Line01).CGColor;

            // ビューが横にずれないようにする
            CopySettingScrollView.HorizontalScrollElasticity = CopySettingScrollView.VerticalScrollElasticity = NSScrollElasticity.None;

            // .xib内にプレースホルダーとして配置したビューを、動的にインスタンス化したビューに置き換える
            ReplacePlaceHolderView(CopyNumberSettingView, ViewModel.CopyNumberSettingPartViewModel);
            // Like the call above it, each placeholder outlet is replaced by a view whose
            // controller receives the matching sub-view-model. ViewModel must already be set, or
            // these reads throw.
            ReplacePlaceHolderView(ColorSettingView, ViewModel.CopyColorSettingPartViewModel);
            ReplacePlaceHolderView(ScaleSettingView, ViewModel.CopyScaleSettingPartViewModel);
            ReplacePlaceHolderView(OtherDetailCopySettingView, ViewModel.CopyParametersPanelViewModel);

            // The title comes from the string resources and replaces any title set in the xib.
            DefaultButton.Title = Resources.APP_REVERT_TO_DEFAULT_FUNCTION;
        }

        /// <summary>
        /// ViewModel と Bind した時に実施する処理を記入してください
        /// </summary>
        protected override void SetBindings()
        {
            // Nothing is bound until Apply is called below.
            var bindingSet = this.CreateBindingSet<CopyCapabilitiesViewController, CopyCapabilitiesViewModel>();

            // The DefaultButton's Activated event (a click) executes SetToDefaultCommand.
            bindingSet.Bind(DefaultButton).For("Activated").To(vm => vm.SetToDefaultCommand);

            bindingSet.Apply();
        }

        /// <summary>
        /// View が初回表示されたときのみに実施する処理を記入してください
        /// </summary>
        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            // ViewLoadedCommand runs only if it can execute at this moment; otherwise it is
            // skipped for this appearance.
            if (ViewModel.ViewLoadedCommand.CanExecute())
            {
                ViewModel.ViewLoadedCommand.Execute();
            }
        }

        /// <summary>
        /// Outlets are connected from the xib, so they are null until the view has loaded.
        /// </summary>
        [Outlet]
        NSView ColorSettingView { get; set; }

        [Outlet]
        NSView CopyNumberSettingView { get; set; }

        [Outlet]
        NSScrollView CopySettingScrollView { get; set; }

        [Outlet]
        NSButton DefaultButton { get; set; }

        [Outlet]
        NSView HorizonalBorderLine { get; set; }

        [Outlet]
        NSView OtherDetailCopySettingView { get; set; }

        [Outlet]
        NSView ScaleSettingView { get; set; }

        /// <summary>
        /// Disposes each connected outlet and clears its property. Null outlets are skipped, so a
        /// second call finds them all null and does nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (ColorSettingView != null)
            {
                ColorSettingView.Dispose();
                ColorSettingView = null;
            }

            if (CopyNumberSettingView != null)
            {
                CopyNumberSettingView.Dispose();
                CopyNumberSettingView = null;
            }

            if (CopySettingScrollView != null)
            {
                CopySettingScrollView.Dispose();
                CopySettingScrollView = null;
            }

            if (DefaultButton != null)
            {
                DefaultButton.Dispose();
                DefaultButton = null;
            }

            if (HorizonalBorderLine != null)
            {
                HorizonalBorderLine.Dispose();
                HorizonalBorderLine = null;
            }

            if (OtherDetailCopySettingView != null)
            {
                OtherDetailCopySettingView.Dispose();
                OtherDetailCopySettingView = null;
            }

            if (ScaleSettingView != null)
            {
                ScaleSettingView.Dispose();
                ScaleSettingView = null;
            }
        }
    }
}
