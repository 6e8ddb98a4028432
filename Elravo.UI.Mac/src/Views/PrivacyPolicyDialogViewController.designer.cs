using Foundation;
using AppKit;
using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views {
	[global::Foundation.Register ("PrivacyPolicyDialogViewController")]
	public class PrivacyPolicyDialogViewController : Elravo.UI.Mac.Views.Base.ElravoViewControllerBase {

		public PrivacyPolicyDialogViewController (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			this.Initialize();
		}

		[global::Foundation.Export("initWithCoder:")]
		public PrivacyPolicyDialogViewController (NSCoder coder) : base (coder)
		{
			this.Initialize();
		}
	
		public PrivacyPolicyDialogViewController () : base("PrivacyPolicyDialogView", NSBundle.MainBundle)
		{
			this.Initialize();
		}

		void Initialize ()
		{
		}

		public new Elravo.UI.Mac.Views.PrivacyPolicyDialogView View {
			get {
				return (Elravo.UI.Mac.Views.PrivacyPolicyDialogView)base.View;
			}
		}

		public new Elravo.UI.Core.ViewModels.PrivacyPolicyDialogViewModel ViewModel {
			get => (Elravo.UI.Core.ViewModels.PrivacyPolicyDialogViewModel)base.ViewModel;
			set => base.ViewModel = value;
		}

		protected override bool IsDialogViewController {
			get {
				return true;
			}
		}

		protected override void InitializeViews ()
		{
			this.TextView.VerticallyResizable = true;
			this.TextView.Value = $"{Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PRIVACYPOLICY_BODY}{System.Environment.NewLine}{System.Environment.NewLine}{Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PRIVACYPOLICY_BODY_STORAGE_OF_INFORMATION}{System.Environment.NewLine}{System.Environment.NewLine}{Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PRIVACYPOLICY_BODY_WHAT_DATA_WE_COLLECT}{System.Environment.NewLine}{System.Environment.NewLine}{Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PRIVACYPOLICY_BODY_HOW_WE_USE_YOUR_DATA}{System.Environment.NewLine}{System.Environment.NewLine}{Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PRIVACYPOLICY_BODY_HOW_WE_STORE_YOUR_DATA}{System.Environment.NewLine}{System.Environment.NewLine}{Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PRIVACYPOLICY_BODY_HOW_WE_SHARE_YOUR_DATA}{System.Environment.NewLine}{System.Environment.NewLine}{Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PRIVACYPOLICY_BODY_USAGE_OF_GOOGLE_ANALYTICS}{System.Environment.NewLine}{System.Environment.NewLine}{Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PRIVACYPOLICY_BODY_USAGE_OF_YOUR_GOOGLE_USER_DATA}";
			this.TextView.Editable = false;
			this.TextView.Selectable = false;
			this.TextView.ScrollPoint(new CoreGraphics.CGPoint(0, -7));
			this.Button.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_CLOSE_FUNCTION;
		}

		protected override void SetBindings ()
		{
			var set = this.CreateBindingSet<PrivacyPolicyDialogViewController, Core.ViewModels.PrivacyPolicyDialogViewModel>();
			set.Bind(this.Button).For("Activated").To(vm => vm.CloseWindowCommand);
			set.Apply();
		}

		[global::Foundation.Outlet]
		AppKit.NSButton Button { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSButton CheckBox { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSTextView TextView { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (TextView != null) {
				TextView.Dispose ();
				TextView = null;
			}

			if (CheckBox != null) {
				CheckBox.Dispose ();
				CheckBox = null;
			}

			if (Button != null) {
				Button.Dispose ();
				Button = null;
			}
		}
	}
}
