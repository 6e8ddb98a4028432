using Foundation;
using AppKit;
using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views {
	[global::Foundation.Register ("ButtonRegistrationEWSGuidanceDialogViewController")]
	public class ButtonRegistrationEWSGuidanceDialogViewController : Elravo.UI.Mac.Views.Base.ElravoViewControllerBase {
		public ButtonRegistrationEWSGuidanceDialogViewController (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			this.Initialize();
		}

		[global::Foundation.Export("initWithCoder:")]
		public ButtonRegistrationEWSGuidanceDialogViewController (NSCoder coder) : base (coder)
		{
			this.Initialize();
		}
	
		public ButtonRegistrationEWSGuidanceDialogViewController () : base("ButtonRegistrationEWSGuidanceDialogView", NSBundle.MainBundle)
		{
			this.Initialize();
		}

		void Initialize ()
		{
		}

		protected override void InitializeViews ()
		{
			this.GuidanceImageView.Image = NSImage.ImageNamed( "guidance_button_registration_02" );
			this.TitleLabel.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.INF_EWS_GUIDANCE_TITLE;
			this.GuidanceLabel.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.INF_EWS_GUIDANCE_MESSAGE;
			this.BorderLine.WantsLayer = true;
			this.BorderLine.Layer.BackgroundColor = Elravo.UI.Mac.Utils.ColorUtil.ConvertNSColorFromString( Elravo.UI.Resources.PCL.OEM.Controls.Colors.BorderLine ).CGColor;
			this.CloseButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_CANCEL_FUNCTION;
			this.CheckBox.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_DESTINATION_CONFIRM_FUNCTION;
			this.NextButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_NEXT_FUNCTION;
			this.OpenEWSButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_DESTINATION_SETTING_FUNCTION;
		}

		protected override void SetBindings ()
		{
			var set = this.CreateBindingSet<ButtonRegistrationEWSGuidanceDialogViewController, Elravo.UI.Mac.ViewModels.PushFunctionSetting.ButtonRegistrationEWSGuidanceDialogViewModel>();
			set.Bind(this.CloseButton).For("Activated").To(vm => vm.CloseCommand);
			set.Bind(this.CheckBox).For(v => v.State).To(vm => vm.IsEWSAlreadySetting);
			set.Bind(this.NextButton).To(vm => vm.NextCommand);
			set.Bind(this.NextButton).For(v => v.Enabled).To(vm => vm.IsSetShowNextTimeChecked );
			set.Bind(this.OpenEWSButton).To(vm => vm.OpenEWSCommand);
			set.Apply();
		}

		protected override void OnViewAppearAtFirstTime() {
			base.OnViewAppearAtFirstTime();
		}

		public new Elravo.UI.Mac.Views.ButtonRegistrationEWSGuidanceDialogView View {
			get {
				return (Elravo.UI.Mac.Views.ButtonRegistrationEWSGuidanceDialogView)base.View;
			}
		}

		public new Elravo.UI.Mac.ViewModels.PushFunctionSetting.ButtonRegistrationEWSGuidanceDialogViewModel ViewModel {
			get => (Elravo.UI.Mac.ViewModels.PushFunctionSetting.ButtonRegistrationEWSGuidanceDialogViewModel)base.ViewModel;
			set => base.ViewModel = value;
		}

		protected override bool IsDialogViewController {
			get {
				return true;
			}
		}

		[global::Foundation.Outlet]
		AppKit.NSView BorderLine { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSButton CheckBox { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSButton CloseButton { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSLayoutConstraint ConstraintBetweenButtons { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSLayoutConstraint ConstraintBetweenViewAndCloseButton { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSButton CreateButton { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSImageView GuidanceImageView { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSTextField GuidanceLabel { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSButton NextButton { get; set; }

		[global::Foundation.Outlet]
		Elravo.UI.Mac.Views.Custom.LinkButton OpenEWSButton { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSTextField TitleLabel { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (BorderLine != null) {
				BorderLine.Dispose ();
				BorderLine = null;
			}

			if (CheckBox != null) {
				CheckBox.Dispose ();
				CheckBox = null;
			}

			if (CloseButton != null) {
				CloseButton.Dispose ();
				CloseButton = null;
			}

			if (ConstraintBetweenButtons != null) {
				ConstraintBetweenButtons.Dispose ();
				ConstraintBetweenButtons = null;
			}

			if (ConstraintBetweenViewAndCloseButton != null) {
				ConstraintBetweenViewAndCloseButton.Dispose ();
				ConstraintBetweenViewAndCloseButton = null;
			}

			if (CreateButton != null) {
				CreateButton.Dispose ();
				CreateButton = null;
			}

			if (GuidanceImageView != null) {
				GuidanceImageView.Dispose ();
				GuidanceImageView = null;
			}

			if (GuidanceLabel != null) {
				GuidanceLabel.Dispose ();
				GuidanceLabel = null;
			}

			if (NextButton != null) {
				NextButton.Dispose ();
				NextButton = null;
			}

			if (TitleLabel != null) {
				TitleLabel.Dispose ();
				TitleLabel = null;
			}

			if (OpenEWSButton != null) {
				OpenEWSButton.Dispose ();
				OpenEWSButton = null;
			}
		}
	}
}
