/*
 * Content view controller for the scan detail setting dialog. InitializeViews builds a scan
 * parameters panel from the dialog view model's child view model, adds it to the stack view and
 * labels the three buttons. SetBindings then wires those buttons to the view model's commands. It
 * reports itself as dialog content to the base class.
 */
using AppKit;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Parts;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Foundation;


namespace Elravo.UI.Mac.Views
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    [MvxContentPresentation]
    [Register ("ScanDetailSettingDialogViewController")]
    public class ScanDetailSettingDialogViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Typed access to the base view model; the getter cast throws if another view model type
        /// was assigned.
        /// </summary>
        public new ScanDetailSettingDialogViewModel ViewModel {
            get{ return (ScanDetailSettingDialogViewModel)base.ViewModel; }
            set{ base.ViewModel = value; }
        }

        public ScanDetailSettingDialogViewController (NativeHandle handle) : base(handle)
        {
            Initialize ();
        }

        [Export ("initWithCoder:")]
        public ScanDetailSettingDialogViewController (NSCoder coder) : base(coder)
        {
            Initialize ();
        }
        /// <summary>
        /// Creates the controller in code from the "ScanDetailSettingDialogView" nib in the main
        /// bundle.
        /// </summary>
        public ScanDetailSettingDialogViewController () : base ("ScanDetailSettingDialogView", NSBundle.MainBundle)
        {
            Initialize ();
        }

        void Initialize ()
        {
        }

        protected override void InitializeViews ()
        {
            View.BackgroundColor = NSColor.WindowBackground;
            // The factory result is cast with "as", so any type other than
            // ScanParametersPanelViewController gives null and the next line throws.
            var scanParametersPanelViewController = ViewUtil.CreateViewController (this.ViewModel.ScanParametersPanelViewModel) as ScanParametersPanelViewController;
            scanParametersPanelViewController.View.BackgroundColor = NSColor.WindowBackground;
            // Turning off autoresizing-mask translation lets the stack view's Auto Layout
            // constraints size the added panel.
            scanParametersPanelViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
            // Leading gravity places the panel at the start of the stack view.
            StackView.AddView (scanParametersPanelViewController.View, NSStackViewGravity.Leading);

            // ボタンの設定
            SaveButton.Title = Resources.APP_OK_FUNCTION;
            CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            DefaultButton.Title = Resources.APP_REVERT_TO_DEFAULT_FUNCTION;
        }

        protected override void SetBindings ()
        {
            var nSBindings = this.CreateBindingSet<ScanDetailSettingDialogViewController, ScanDetailSettingDialogViewModel> ();
            // Binds each button's click to a command. The save button runs OKCommand.
            nSBindings.Bind (DefaultButton).To (vm => vm.SetToDefaultCommand);
            nSBindings.Bind (CancelButton).To (vm => vm.CancelCommand);
            nSBindings.Bind (SaveButton).To (vm => vm.OKCommand);
            // The three command bindings take effect only once Apply runs.
            nSBindings.Apply ();
        }

        public new ScanDetailSettingDialogView View {
            get {
                return (ScanDetailSettingDialogView)base.View;
            }
        }

        /// <summary>
        /// Tells the base class that this controller is the content of a dialog.
        /// </summary>
        protected override bool IsDialogViewController {
            get{ return true; }
        }

	    [Outlet]
	    AppKit.NSButton CancelButton { get; set; }

	    [Outlet]
	    AppKit.NSButton DefaultButton { get; set; }

	    [Outlet]
	    AppKit.NSButton SaveButton { get; set; }

	    [Outlet]
	    AppKit.NSStackView StackView { get; set; }
	    
	    /// <summary>
	    /// Disposes each of the four outlets and sets it to null, skipping any that are already
	    /// null.
	    /// </summary>
	    private void ReleaseDesignerOutlets ()
	    {
            if (StackView != null) {
                StackView.Dispose ();
                StackView = null;
            }

            if (SaveButton != null) {
                SaveButton.Dispose ();
                SaveButton = null;
            }

            if (CancelButton != null) {
                CancelButton.Dispose ();
                CancelButton = null;
            }

            if (DefaultButton != null) {
                DefaultButton.Dispose ();
                DefaultButton = null;
            }
	    }
    }
}
