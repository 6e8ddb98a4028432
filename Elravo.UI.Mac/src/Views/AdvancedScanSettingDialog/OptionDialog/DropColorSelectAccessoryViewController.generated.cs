/*
 * Connects a drop-colour accessory view to DropColorSelectAccessoryViewModel. InitializeViews
 * fills the labels and button titles from localized resources. SetBindings uses one MvvmCross
 * binding set to wire the level slider, level text field, keep-dark-colour check box and OK/Cancel
 * buttons to view-model properties and commands. Both methods override hooks in
 * ElravoViewControllerBase, which decides when they run.
 */
using System.CodeDom.Compiler;
using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	[Foundation.Register ("DropColorSelectAccessoryViewController")]
	public class DropColorSelectAccessoryViewController : Elravo.UI.Mac.Views.Base.ElravoViewControllerBase
	{
		#region Constructors

		public DropColorSelectAccessoryViewController (ObjCRuntime.NativeHandle handle) : base (handle) { Initialize (); }

		[Foundation.Export ("initWithCoder:")]
		public DropColorSelectAccessoryViewController (Foundation.NSCoder coder) : base (coder) { Initialize (); }

		/// <summary>
		/// Loads the view from the nib named DropColorSelectAccessoryView in the main bundle. The
		/// other two constructors are used when the native side creates or unarchives the
		/// controller.
		/// </summary>
		public DropColorSelectAccessoryViewController () : base ("DropColorSelectAccessoryView", Foundation.NSBundle.MainBundle) { Initialize (); }
		void Initialize ()
		{
		}

		#endregion

		/// <summary>
		/// This is a hard cast of the base view, so an InvalidCastException is thrown if the nib's
		/// view is not a DropColorSelectAccessoryView.
		/// </summary>
		public new Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog.DropColorSelectAccessoryView View => (Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog.DropColorSelectAccessoryView)base.View;
		public new Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog.DropColorSelectAccessoryViewModel ViewModel {
			get => (Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog.DropColorSelectAccessoryViewModel)base.ViewModel;
			set => base.ViewModel = value;
		}

		protected override void InitializeViews ()
		{
			// Native属性変更可能テキスト初期化
			LeaveDarkColorLabel.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_LEAVE_DEEP_COLOR;
			LevelLabel.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_ADJUST_LEVEL + Utils.StringUtil.ColonAndSpace;
			CancelButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_CANCEL_FUNCTION;
			OKButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_OK_FUNCTION;
		}

		protected override void SetBindings ()
		{
			// Binding setting
			var set = this.CreateBindingSet<DropColorSelectAccessoryViewController, Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog.DropColorSelectAccessoryViewModel>();

			// The slider's integer value and the text field's string are bound to two separate
			// properties, Level and LevelText. Neither control updates the other directly, so any
			// agreement between them comes from the view model.
			set.Bind (LevelSlider).For (v => v.IntValue).To (vm => vm.Level);
			// Whether the level can be typed in follows CanEdit; the slider has no such binding.
			set.Bind (LevelTextField).For (v => v.Editable).To (vm => vm.CanEdit);
			set.Bind (LevelTextField).For (v => v.StringValue).To (vm => vm.LevelText);
			set.Bind (LeaveDarkColorCheckBox).For (v => v.State).To (vm => vm.KeepDarkColor);
			// There is no For() target here, so MvvmCross uses the button's default click binding
			// to run the command.
			set.Bind (OKButton).To (vm => vm.OkCommand);
			set.Bind (CancelButton).To (vm => vm.CancelCommand);

			// None of the bindings above take effect until Apply is called.
			set.Apply ();
		}

		protected override bool IsDialogViewController => false;

		#region Outlets

		[Foundation.Outlet]
		AppKit.NSButton CancelButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSButton LeaveDarkColorCheckBox { get; set; }

		[Foundation.Outlet]
		AppKit.NSTextField LeaveDarkColorLabel { get; set; }

		[Foundation.Outlet]
		AppKit.NSTextField LevelLabel { get; set; }

		[Foundation.Outlet]
		AppKit.NSSlider LevelSlider { get; set; }

		[Foundation.Outlet]
		AppKit.NSTextField LevelTextField { get; set; }

		[Foundation.Outlet]
		AppKit.NSButton OKButton { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (CancelButton != null) {
				CancelButton.Dispose ();
				CancelButton = null;
			}

			if (LeaveDarkColorCheckBox != null) {
				LeaveDarkColorCheckBox.Dispose ();
				LeaveDarkColorCheckBox = null;
			}

			if (LeaveDarkColorLabel != null) {
				LeaveDarkColorLabel.Dispose ();
				LeaveDarkColorLabel = null;
			}

			if (LevelLabel != null) {
				LevelLabel.Dispose ();
				LevelLabel = null;
			}

			if (LevelSlider != null) {
				LevelSlider.Dispose ();
				LevelSlider = null;
			}

			if (LevelTextField != null) {
				LevelTextField.Dispose ();
				LevelTextField = null;
			}

			if (OKButton != null) {
				OKButton.Dispose ();
				OKButton = null;
			}
		}

		#endregion
	}
}
