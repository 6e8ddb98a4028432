/*
 * Drives the scan-result window: on view setup it colours the border view and fills three
 * placeholder outlets with views for the child view models of ScanAfterViewModel. The View and
 * ViewModel properties only retype the base members, and no bindings are registered.
 */
using Foundation;
using AppKit;
using System;
using Elravo.UI.Mac.Views.Base;
using System.Linq.Expressions;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target.Construction;
using Elravo.UI.Resources.PCL.Strings;
using Windows = global::Elravo.UI.Resources.PCL.Strings.Resources;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// スキャン結果を確認・保存するウィンドウビューのViewController.
    /// </summary>
    [Register("ScanAfterViewController")]
    public partial class ScanAfterViewController : ElravoViewControllerBase
    {
        #region インスタンス生成

        public ScanAfterViewController(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ScanAfterViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the "ScanAfterView" nib from the main bundle, so the nib's class and outlets must
        /// match this controller.
        /// </summary>
        public ScanAfterViewController() : base("ScanAfterView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {

        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Casts the base view, so the nib's root view must be a ScanAfterView or this throws.
        /// </summary>
        public new ScanAfterView View
        {
            get { return (ScanAfterView)base.View; }
        }

        /// <summary>
        /// Stores the value in the base property and reads it back with a cast, so it must be a
        /// ScanAfterViewModel.
        /// </summary>
        public new ScanAfterViewModel ViewModel
        {
            get { return (ScanAfterViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// Reports false, unlike the save dialog's controller, which reports true.
        /// </summary>
        protected override bool IsDialogViewController => false;

        #endregion

        #region ElravoViewControllerBase Override

        /// <summary>
        /// ビューの初期化処理.
        /// </summary>
        protected override void InitializeViews()
        {
            // A view has no Layer until it is layer-backed, so this must come before the colour
            // assignment below.
            this.BorderView.WantsLayer = true;
            // The colour string is converted to an NSColor and then to a CGColor, the type a
            // layer's background takes.
            this.BorderView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(
                UI.Resources.PCL.Controls.Colors.BorderLine).CGColor;
            // Each placeholder is passed with its child view model, so ViewModel and those
            // children must already be set when this runs.
            this.ReplacePlaceHolderView(PHNavigationStackView, ViewModel.NavigationStackViewModel);
            this.ReplacePlaceHolderView(PHScanResultView, ViewModel.ScanResultViewModel);
            this.ReplacePlaceHolderView(PHScanActionView, ViewModel.ScanActionViewModel);
        }

        /// <summary>
        /// イベントハンドラの登録.
        /// </summary>
        protected override void SetBindings()
        {
        }

        #endregion
    }
}
