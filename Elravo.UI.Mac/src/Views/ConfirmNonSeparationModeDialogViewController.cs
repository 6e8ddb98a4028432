/*
 * Confirmation dialog controller whose icon, tip image, title, message and button captions are
 * fixed resources. They are set once in InitializeViews rather than bound, so they never change
 * with the view model. The view model supplies only the two commands: OK runs ScanCommand and
 * Cancel runs CancelCommand through Activated event bindings made in SetBindings.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register(nameof(ConfirmNonSeparationModeDialogViewController))]
    public class ConfirmNonSeparationModeDialogViewController : ElravoViewControllerBase
    {
        public ConfirmNonSeparationModeDialogViewController(ObjCRuntime.NativeHandle handle) : base(handle) 
        {
            Initialize();
        }

        #region Constructors

        [Export("initWithCoder:")]
        public ConfirmNonSeparationModeDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }
        /// <summary>
        /// Passes the view name ConfirmNonSeparationModeDialogView and the main bundle to the base
        /// class. The other two constructors serve creation from a native handle or a coder.
        /// </summary>
        public ConfirmNonSeparationModeDialogViewController() : base("ConfirmNonSeparationModeDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize() { }

        #endregion

        #region Properties
        /// <summary>
        /// ViewModel を取得します。
        /// </summary>
        public new ConfirmNonSeparationModeDialogViewModel ViewModel
        {
            // The getter casts the base view model, so a view model of any other type set through
            // the base throws InvalidCastException here.
            get
            {
                return (ConfirmNonSeparationModeDialogViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// ビューを取得します。
        /// </summary>
        public new ConfirmNonSeparationModeDialogView View => (ConfirmNonSeparationModeDialogView)base.View;

        #endregion

        #region Overrides

        protected override bool IsDialogViewController => true;

        protected override void InitializeViews()
        {
            // Both images are looked up by asset name. NSImage.ImageNamed returns null for an
            // unknown name, which leaves the image view empty.
            DialogIcon.Image = NSImage.ImageNamed("dialog_infomation");
            TipsImage.Image = NSImage.ImageNamed("dialog_separation_switch");
            MessageTitle.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SEPARATION_SWITCH_TITLE;
            MessageContext.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SEPARATION_SWITCH_MESSAGE;
            // The OK button carries the scan caption, matching the ScanCommand it is bound to in
            // SetBindings.
            OKButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_FUNCTION;
            CancelButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_CANCEL_FUNCTION;
        }

        protected override void SetBindings()
        {
            //Viewにあるコマンド関連イベントを設定
            var set = this.CreateBindingSet<ConfirmNonSeparationModeDialogViewController, ConfirmNonSeparationModeDialogViewModel>();

            // Binding the Activated event by name makes a click execute the command. No handler is
            // attached by hand, so there is nothing to detach when the view disappears.
            set.Bind(OKButton).For("Activated").To(vm => vm.ScanCommand);
            set.Bind(CancelButton).For("Activated").To(vm => vm.CancelCommand);

            set.Apply();
        }

        #endregion

        #region Outlets

        [Outlet]
        private NSButton CancelButton { get; set; }

        [Outlet]
        private NSImageView DialogIcon { get; set; }

        [Outlet]
        private NSTextField MessageContext { get; set; }

        [Outlet]
        private NSTextField MessageTitle { get; set; }

        [Outlet]
        private NSButton OKButton { get; set; }

        [Outlet]
        private NSImageView TipsImage { get; set; }

        /// <summary>
        /// Disposes and clears each outlet still set, so a repeated call does nothing.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (DialogIcon != null)
            {
                DialogIcon.Dispose();
                DialogIcon = null;
            }

            if (MessageTitle != null)
            {
                MessageTitle.Dispose();
                MessageTitle = null;
            }

            if (MessageContext != null)
            {
                MessageContext.Dispose();
                MessageContext = null;
            }

            if (TipsImage != null)
            {
                TipsImage.Dispose();
                TipsImage = null;
            }

            if (OKButton != null)
            {
                OKButton.Dispose();
                OKButton = null;
            }

            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }
        }

        #endregion
    }
}
