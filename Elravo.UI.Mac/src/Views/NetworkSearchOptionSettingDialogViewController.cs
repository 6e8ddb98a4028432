/*
 * Runs a dialog with a message, four text fields and Search and Cancel buttons, all tied to
 * NetworkSearchOptionSettingDialogViewModel through one MvvmCross binding set. InitializeViews
 * fills in fixed text from resource strings, and SetBindings links the fields and both buttons to
 * the view model. The base class ElravoViewControllerBase calls these overrides. Whether a search
 * may run is left to OkCommand, so the controller keeps no state of its own.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views {
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
	public partial class NetworkSearchOptionSettingDialogViewController : ElravoViewControllerBase {

		public NetworkSearchOptionSettingDialogViewController (NativeHandle handle) : base (handle) {
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public NetworkSearchOptionSettingDialogViewController (NSCoder coder) : base (coder) {
			Initialize ();
		}

		/// <summary>
		/// Loads the view from the NetworkSearchOptionSettingDialogView nib in the main bundle.
		/// </summary>
		public NetworkSearchOptionSettingDialogViewController () : base ("NetworkSearchOptionSettingDialogView", NSBundle.MainBundle) {
			Initialize ();
		}

		private void Initialize () {
		}

		/// <summary>
		/// Casts the base view, so a loaded view of any other type throws InvalidCastException
		/// here.
		/// </summary>
		public new NetworkSearchOptionSettingDialogView View {
			get { return (NetworkSearchOptionSettingDialogView)base.View; }
		}

		/// <summary>
		/// The view model is stored in the base class; the getter casts it, so one of another type
		/// throws on read.
		/// </summary>
		public new NetworkSearchOptionSettingDialogViewModel ViewModel {
			get => (NetworkSearchOptionSettingDialogViewModel)base.ViewModel;
			set => base.ViewModel = value;
		}

		protected override bool IsDialogViewController => true;

		/// <summary>
		/// Labels come from resource strings; field values arrive only through the bindings.
		/// </summary>
		protected override void InitializeViews () {
			MessageLabel.StringValue = Resources.DEV_SELECT_UNICAST_MESSAGE;
			SearchButton.Title = Resources.APP_SEARCH_FUNCTION;
			CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
		}

		protected override void SetBindings () {
			var bindingSet = this.CreateBindingSet<NetworkSearchOptionSettingDialogViewController, NetworkSearchOptionSettingDialogViewModel> ();

			// Fields numbered 1 to 4 map to InputField0 to InputField3, in that order.
			bindingSet.Bind (Input1TextField).For (View => View.StringValue).To (vm => vm.InputField0);
			bindingSet.Bind (Input2TextField).For (View => View.StringValue).To (vm => vm.InputField1);
			bindingSet.Bind (Input3TextField).For (View => View.StringValue).To (vm => vm.InputField2);
			bindingSet.Bind (Input4TextField).For (View => View.StringValue).To (vm => vm.InputField3);

			bindingSet.Bind (SearchButton).For ("Activated").To (vm => vm.OkCommand);
			// Search is clickable only while OkCommand reports that it can execute.
			bindingSet.Bind (SearchButton).For (v => v.Enabled).To (vm => vm.OkCommand.Executable);

			bindingSet.Bind (CancelButton).For ("Activated").To (vm => vm.CancelCommand);

			// None of the bindings declared above take effect until Apply runs.
			bindingSet.Apply ();
		}
	}
}
