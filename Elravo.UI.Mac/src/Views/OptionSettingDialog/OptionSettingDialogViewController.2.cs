/*
 * Dialog content controller that shows a file-format option panel above OK and Cancel buttons. The
 * caller must pass the format's view model to SetOptionSettingViewModel before InitializeViews
 * runs. InitializeViews then picks a child controller by that view model's runtime type (JPEG,
 * PDF, TIFF or text), hands the view model to the child and adds the child's view to the center of
 * StackView. SetBindings binds the buttons to OkCommand and CancelCommand on the dialog's own view
 * model, which is separate from the child's.
 */
using System;

using Foundation;
using AppKit;
using MvvmCross.Mac.Views;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Converters;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;
using MvvmCross.Platform.Converters;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
	[Register ("OptionSettingDialogViewController")]
	public class OptionSettingDialogViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Option view model for the child panel, and null until SetOptionSettingViewModel is
		/// called.
		/// </summary>
		OptionSettingViewModelBase optionSettingViewModel;

		/// <summary>
		/// Child controller created in InitializeViews, whose view lives inside StackView.
		/// </summary>
		MvxViewController optionSettingViewController;

		public OptionSettingDialogViewController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public OptionSettingDialogViewController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		/// <summary>
		/// Loads the OptionSettingDialogView nib from the main bundle.
		/// </summary>
		public OptionSettingDialogViewController () : base ("OptionSettingDialogView", NSBundle.MainBundle)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}

		new public OptionSettingDialogView View {
			get {
				return (OptionSettingDialogView)base.View;
			}
		}

		new public OptionSettingDialogViewModel ViewModel {
			get {
				return (OptionSettingDialogViewModel)base.ViewModel;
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
			// Each branch pairs a format view model type with its controller. For example, a
			// TiffOptionSettingViewModel yields a TiffOptionSettingViewController. The checks run
			// in order, so the first matching type wins.
			if (optionSettingViewModel is JpegOptionSettingViewModel) {
				optionSettingViewController = ViewUtil.CreateViewController <JpegOptionSettingViewModel, JpegOptionSettingViewController> ();
			} else if (optionSettingViewModel is PDFOptionSettingViewModel) {
				optionSettingViewController = ViewUtil.CreateViewController <PDFOptionSettingViewModel, PDFOptionSettingViewController> ();

			} else if (optionSettingViewModel is TiffOptionSettingViewModel) {
				optionSettingViewController = ViewUtil.CreateViewController <TiffOptionSettingViewModel, TiffOptionSettingViewController> ();
			} else if (optionSettingViewModel is TextOptionSettingViewModel) {
				optionSettingViewController = ViewUtil.CreateViewController <TextOptionSettingViewModel, TextOptionSettingViewController> ();
			} else {
				// Any other type, a null view model included, ends setup with an exception before
				// the child view is added or the button titles are set.
				throw new Exception ("not supported ViewModel: " + this.ViewModel.GetType ());
			}

			optionSettingViewController.ViewModel = optionSettingViewModel;
			// Disabling autoresizing-mask translation lets the stack view constrain the child view
			// with Auto Layout.
			optionSettingViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
			StackView.AddView (optionSettingViewController.View, NSStackViewGravity.Center);

			// Button titles come from the localized string resources and replace whatever titles
			// the nib set.
			OKButton.Title = Strings.APP_OK_FUNCTION;
			CancelButton.Title = Strings.APP_CANCEL_FUNCTION;
		}

		protected override void SetBindings ()
		{
			var set = this.CreateBindingSet <OptionSettingDialogViewController, OptionSettingDialogViewModel> ();

			// The buttons run the dialog view model's commands, not the child's.
			set.Bind (OKButton).To (vm => vm.OkCommand);
			set.Bind (CancelButton).To (vm => vm.CancelCommand);

			set.Apply ();
		}

		public void SetOptionSettingViewModel (OptionSettingViewModelBase optionSettingViewModel)
		{
			this.optionSettingViewModel = optionSettingViewModel;
		}

		[Outlet]
		NSButton CancelButton { get; set; }

		[Outlet]
		NSButton OKButton { get; set; }

		[Outlet]
		NSStackView StackView { get; set; }

		/// <summary>
		/// Disposes and clears the three outlets, skipping any that are already null.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (CancelButton != null) {
				CancelButton.Dispose ();
				CancelButton = null;
			}

			if (OKButton != null) {
				OKButton.Dispose ();
				OKButton = null;
			}

			if (StackView != null) {
				StackView.Dispose ();
				StackView = null;
			}
		}
	}
}
