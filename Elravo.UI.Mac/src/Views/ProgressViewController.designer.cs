using Foundation;
using AppKit;
using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views {
	[global::Foundation.Register ("ProgressViewController")]
	public class ProgressViewController : Elravo.UI.Mac.Views.Base.ElravoViewControllerBase {

		public ProgressViewController (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			this.Initialize();
		}

		[global::Foundation.Export("initWithCoder:")]
		public ProgressViewController (NSCoder coder) : base (coder)
		{
			this.Initialize();
		}
	
		public ProgressViewController () : base("ProgressView", NSBundle.MainBundle)
		{
			this.Initialize();
		}

		void Initialize ()
		{
		}

		public new Elravo.UI.Mac.Views.ProgressView View {
			get {
				return (Elravo.UI.Mac.Views.ProgressView)base.View;
			}
		}

		public new Elravo.UI.Core.ViewModels.ProgressViewModel ViewModel {
			get => (Elravo.UI.Core.ViewModels.ProgressViewModel)base.ViewModel;
			set => base.ViewModel = value;
		}

		protected override bool IsDialogViewController {
			get {
				return true;
			}
		}

		protected override void InitializeViews ()
		{
			this.ProgressIndicator.UsesThreadedAnimation = true;
			this.ProgressIndicator.StartAnimation(null);
		}

		protected override void SetBindings ()
		{
			var set = this.CreateBindingSet<ProgressViewController, Core.ViewModels.ProgressViewModel>();
			set.Bind(this.MessageLabel).For(v => v.StringValue).To(vm => vm.Message);
			set.Bind(this.ProgressIndicator).For(v => v.Indeterminate).To(vm => vm.IsIndeterminate);
			if (!this.ViewModel.IsIndeterminate)
				set.Bind(this.ProgressIndicator).For(v => v.DoubleValue).To(vm => vm.Progress).WithConversion(new Converters.IntToDoubleConverter(), null);
			set.Bind(this.ProgressIndicator).For(v => v.Hidden).To(vm => vm.ShouldShowProgressBar).WithConversion(new Converters.InvertBoolConverter(), null);
			set.Bind(this.SubMessageLabel).For(v => v.StringValue).To(vm => vm.SubMessage);
			set.Bind(this.CancelButton).For(v => v.Title).To(vm => vm.CancelButtonTitle);
			set.Bind(this.CancelButton).For(v => v.Hidden).To(vm => vm.ShouldShowCancelButton).WithConversion(new Converters.InvertBoolConverter(), null);
			set.Bind(this.CancelButton).For("Activated").To(vm => vm.CancelCommand);
			set.Bind(this.FinishButton).For(v => v.Title).To(vm => vm.FinishButtonTitle);
			set.Bind(this.FinishButton).For(v => v.Hidden).To(vm => vm.ShouldShowFinishButton).WithConversion(new Converters.InvertBoolConverter(), null);
			set.Bind(this.FinishButton).For("Activated").To(vm => vm.FinishCommand);
			set.Bind(this.FinishTwoinoneButton).For(v => v.Title).To(vm => vm.FinishTwoinoneButtonTitle);
			set.Bind(this.FinishTwoinoneButton).For(v => v.Hidden).To(vm => vm.ShouldShowStackPanelTwoinone).WithConversion(new Converters.InvertBoolConverter(), null);
			set.Bind(this.FinishTwoinoneButton).For("Activated").To(vm => vm.FinishTwoinoneCommand);
			set.Bind(this.NextScanTwoinoneButton).For(v => v.Title).To(vm => vm.NextScanTwoinoneButtonTitle);
			set.Bind(this.NextScanTwoinoneButton).For(v => v.Hidden).To(vm => vm.ShouldShowStackPanelTwoinone).WithConversion(new Converters.InvertBoolConverter(), null);
			set.Bind(this.NextScanTwoinoneButton).For("Activated").To(vm => vm.NextScanTwoinoneCommand);
			set.Apply();
		}

		[global::Foundation.Outlet]
		AppKit.NSButton CancelButton { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSButton FinishButton { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSButton FinishTwoinoneButton { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSTextField MessageLabel { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSButton NextScanTwoinoneButton { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSProgressIndicator ProgressIndicator { get; set; }

		[global::Foundation.Outlet]
		AppKit.NSTextField SubMessageLabel { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (CancelButton != null) {
				CancelButton.Dispose ();
				CancelButton = null;
			}

			if (FinishButton != null) {
				FinishButton.Dispose ();
				FinishButton = null;
			}

			if (MessageLabel != null) {
				MessageLabel.Dispose ();
				MessageLabel = null;
			}

			if (ProgressIndicator != null) {
				ProgressIndicator.Dispose ();
				ProgressIndicator = null;
			}

			if (SubMessageLabel != null) {
				SubMessageLabel.Dispose ();
				SubMessageLabel = null;
			}

			if (NextScanTwoinoneButton != null) {
				NextScanTwoinoneButton.Dispose ();
				NextScanTwoinoneButton = null;
			}

			if (FinishTwoinoneButton != null) {
				FinishTwoinoneButton.Dispose ();
				FinishTwoinoneButton = null;
			}
		}
	}
}
