/*
 * Hosts one option-specific settings panel inside a dialog with OK and Cancel buttons. The caller
 * hands in the option view model through SetOptionSettingViewModel. This must happen before
 * InitializeViews, because InitializeViews reads the stored field to pick the child controller,
 * gives the child that view model and stacks the child's view in the center of StackView.
 * SetBindings ties the two buttons to commands on the dialog's own view model, which is a separate
 * object from the child's.
 */
using System;

using Foundation;
using AppKit;
using MvvmCross.Mac.Views;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Converters;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;
using MvvmCross.Platform.Converters;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	[Register ("AdvancedScanOptionSettingDialogViewController")]
	public class AdvancedScanOptionSettingDialogViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Stays null until SetOptionSettingViewModel stores a value. InitializeViews reads it to
		/// choose and feed the child controller.
		/// </summary>
		AdvancedScanOptionSettingViewModelBase advancedScanOptionSettingViewModelBase;

		MvxViewController optionSettingViewController;

		public AdvancedScanOptionSettingDialogViewController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public AdvancedScanOptionSettingDialogViewController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		/// <summary>
		/// Loads the controller's view from the AdvancedScanOptionSettingDialogView nib in the main
		/// bundle.
		/// </summary>
		public AdvancedScanOptionSettingDialogViewController () : base ("AdvancedScanOptionSettingDialogView", NSBundle.MainBundle)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}

		new public AdvancedScanOptionSettingDialogView View {
			get {
				return (AdvancedScanOptionSettingDialogView)base.View;
			}
		}

		new public AdvancedScanOptionSettingDialogViewModel ViewModel {
			get {
				return (AdvancedScanOptionSettingDialogViewModel)base.ViewModel;
			}
			set {
				base.ViewModel = value;
			}
		}

		protected override bool IsDialogViewController {
			get {
				return true;
			}
		}

		protected override void InitializeViews ()
		{
			// The runtime type of the stored view model selects the child controller, so a
			// BleedThroughRemoveSettingViewModel yields a BleedThroughRemoveSettingViewController.
			if (advancedScanOptionSettingViewModelBase is BleedThroughRemoveSettingViewModel) {
				optionSettingViewController = ViewUtil.CreateViewController <BleedThroughRemoveSettingViewModel, BleedThroughRemoveSettingViewController> ();
			}

			// The child controller receives the option view model itself, while this controller
			// keeps the dialog view model for the buttons.
			optionSettingViewController.ViewModel = advancedScanOptionSettingViewModelBase;
			// Turning off autoresizing-mask translation lets the stack view place the child view
			// with Auto Layout constraints, without fixed frame constraints competing with them.
			optionSettingViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
			StackView.AddView (optionSettingViewController.View, NSStackViewGravity.Center);

			// Button titles come from the localized string resources and replace whatever titles
			// the nib set.
			OKButton.Title = Strings.APP_OK_FUNCTION;
			CancelButton.Title = Strings.APP_CANCEL_FUNCTION;
		}

		protected override void SetBindings ()
		{
			var set = this.CreateBindingSet <AdvancedScanOptionSettingDialogViewController, AdvancedScanOptionSettingDialogViewModel> ();

			// Clicking OK or Cancel executes the dialog view model's commands. The child view
			// model is not bound here.
			set.Bind (OKButton).To (vm => vm.OkCommand);
			set.Bind (CancelButton).To (vm => vm.CancelCommand);

			set.Apply ();
		}

		public void SetOptionSettingViewModel (AdvancedScanOptionSettingViewModelBase optionSettingViewModel)
		{
			advancedScanOptionSettingViewModelBase = optionSettingViewModel;
		}

		[Outlet]
		NSButton CancelButton { get; set; }

		[Outlet]
		NSButton OKButton { get; set; }

		[Outlet]
		NSStackView StackView { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (StackView != null) {
				StackView.Dispose ();
				StackView = null;
			}

			if (CancelButton != null) {
				CancelButton.Dispose ();
				CancelButton = null;
			}

			if (OKButton != null) {
				OKButton.Dispose ();
				OKButton = null;
			}
		}
	}
}
