/*
 * Builds the document correction part of an advanced scan settings dialog. When the view model
 * allows bleed-through removal, InitializeViews creates the child controller for that setting,
 * gives it the matching child view model, and adds its view at the top of a stack view from the
 * nib. Otherwise the stack stays as the nib left it. InitializeViews reads the view model, so the
 * view model must be assigned before that step runs.
 */
using System;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
namespace Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog
{
    /// <summary>
    /// Register makes the class known to the Objective-C runtime under this name, which the nib
    /// uses to create it.
    /// </summary>
    [Register("ScanDocumentCorrectionSettingViewController")]
    public class ScanDocumentCorrectionSettingViewController : ElravoViewControllerBase
    {
        #region Constructor
        public ScanDocumentCorrectionSettingViewController(IntPtr handle)
            : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ScanDocumentCorrectionSettingViewController(NSCoder coder)
            : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the view from the nib named ScanDocumentCorrectionSettingView in the main bundle.
        /// </summary>
        public ScanDocumentCorrectionSettingViewController()
            : base("ScanDocumentCorrectionSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// The typed getter casts the loaded view and throws InvalidCastException if it is of
        /// another class.
        /// </summary>
        public new ScanDocumentCorrectionSettingView View
        {
            get { return (ScanDocumentCorrectionSettingView)base.View; }
        }

        /// <summary>
        /// ViewModel
        /// </summary>
        public new ScanDocumentCorrectionSettingViewModel ViewModel
        {
            get { return (ScanDocumentCorrectionSettingViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
        #endregion

        #region Life cycle
        /// <summary>
        /// ダイアログ判定，子のViewの場合はフォースタックならFalseを返す．
        /// </summary>
        protected override bool IsDialogViewController { get { return false; } }

        /// <summary>
        /// 画面のビューを形成する
        /// </summary>
        protected override void InitializeViews()
        {
            if (this.ViewModel.CanRemoveBleedThrough)
            {
                // 裏写り除去 設定GUI
                var removeBleedThroughViewController = ViewUtil.CreateViewController<RemoveBleedThroughViewModel, RemoveBleedThroughViewController>();
                // The child gets the parent's own child view model instance rather than a copy, so
                // both controllers see the same state.
                removeBleedThroughViewController.ViewModel = this.ViewModel.RemoveBleedThroughViewModel;
                // Without this, the view's autoresizing mask would add constraints that clash with
                // the stack view's layout.
                removeBleedThroughViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(removeBleedThroughViewController.View, NSStackViewGravity.Top);
                SettingStackView1.LayoutSubtreeIfNeeded();
            }
        }

        /// <summary>
        /// Bind the ViewModel
        /// </summary>
        protected override void SetBindings()
        {
            var _set = this.CreateBindingSet<ScanDocumentCorrectionSettingViewController, ScanDocumentCorrectionSettingViewModel>();

            _set.Apply();
        }

        #endregion

        #region Outlets
        [Outlet]
        NSStackView SettingStackView1 { get; set; }
        #endregion

        #region Release memory
        /// <summary>
        /// Disposes the outlet and sets it to null; the null check makes a second call do nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (SettingStackView1 != null)
            {
                SettingStackView1.Dispose();
                SettingStackView1 = null;
            }
        }
        #endregion
    }
}
