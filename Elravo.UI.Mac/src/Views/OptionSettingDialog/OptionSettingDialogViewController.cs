/*
 * Runs the option setting dialog, which hosts one format-specific option pane above OK and Cancel
 * buttons bound to OptionSettingDialogViewModel commands. The pane's view model must be handed in
 * through SetOptionSettingViewModel before InitializeViews runs. InitializeViews picks the pane
 * controller by that view model's runtime type, gives it the same view model and adds its view to
 * StackView.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Mac.Views;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using System;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register("OptionSettingDialogViewController")]
    public partial class OptionSettingDialogViewController : ElravoViewControllerBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public OptionSettingDialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public OptionSettingDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        // Call to load from the XIB/NIB file
        public OptionSettingDialogViewController() : base("OptionSettingDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        #endregion
        /// <summary>
        /// Set only by SetOptionSettingViewModel; while it is null, InitializeViews falls through
        /// to the throwing branch.
        /// </summary>
        OptionSettingViewModelBase optionSettingViewModel = null;
        /// <summary>
        /// Controller of the embedded pane, created in InitializeViews.
        /// </summary>
        MvxViewController optionSettingViewController = null;

        public new OptionSettingDialogView View => (OptionSettingDialogView)base.View;

        public new OptionSettingDialogViewModel ViewModel
        {
            get { return (OptionSettingDialogViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController => true;

        protected override void InitializeViews()
        {
            // Five view model types map to five pane controllers, and the first type check that
            // matches wins.
            if (optionSettingViewModel is JpegOptionSettingViewModel)
            {
                optionSettingViewController = ViewUtil.CreateViewController<JpegOptionSettingViewModel, JpegOptionSettingViewController>();
            }
            else if (optionSettingViewModel is PDFOptionSettingViewModel)
            {
                optionSettingViewController = ViewUtil.CreateViewController<PDFOptionSettingViewModel, PDFOptionSettingViewController>();
            }
            else if (optionSettingViewModel is PDFAOptionSettingViewModel)
            {
                optionSettingViewController = ViewUtil.CreateViewController<PDFAOptionSettingViewModel, PDFAOptionSettingViewController>();
            }
            else if (optionSettingViewModel is TiffOptionSettingViewModel)
            {
                optionSettingViewController = ViewUtil.CreateViewController<TiffOptionSettingViewModel, TiffOptionSettingViewController>();
            }
            else if (optionSettingViewModel is TextOptionSettingViewModel)
            {
                optionSettingViewController = ViewUtil.CreateViewController<TextOptionSettingViewModel, TextOptionSettingViewController>();
            }
            else
            {
                // Both an unknown type and a null view model land here. With null, the message
                // ends with an empty type name, because null?.GetType() is null and string
                // concatenation turns it into an empty string.
                throw new Exception("not supported ViewModel: " + optionSettingViewModel?.GetType());
            }

            // The pane shares the view model passed in, so edits made in the pane land on the same
            // object the caller supplied.
            optionSettingViewController.ViewModel = optionSettingViewModel;
            // Auto Layout in the stack view sizes the pane; leaving autoresizing-mask translation
            // on would add fixed-frame constraints that can clash with the stack view's own.
            optionSettingViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;

            StackView.AddView(optionSettingViewController.View, NSStackViewGravity.Center);

            // OKボタン
            OKButton.Title = Resources.PCL.OEM.Strings.Resources.APP_OK_FUNCTION;
            // Cancelボタン
            CancelButton.Title = Resources.PCL.OEM.Strings.Resources.APP_CANCEL_FUNCTION;
        }

        protected override void SetBindings()
        {
            var bind = this.CreateBindingSet<OptionSettingDialogViewController, OptionSettingDialogViewModel>();

            bind.Bind(this.OKButton).To(vm => vm.OkCommand);
            bind.Bind(this.CancelButton).To(vm => vm.CancelCommand);

            bind.Apply();
        }

        /// <summary>
        /// Only stores the reference; calling it after InitializeViews has run does not change the
        /// pane already shown.
        /// </summary>
        public void SetOptionSettingViewModel(OptionSettingViewModelBase optionSettingViewModel)
        {
            this.optionSettingViewModel = optionSettingViewModel;
        }
    }
}
