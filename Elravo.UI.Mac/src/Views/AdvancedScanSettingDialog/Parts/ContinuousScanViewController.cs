using AppKit;
using Foundation;

using MvvmCross.ViewModels;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Elravo.UI.Mac.Views.Base;
using System.ComponentModel;



namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
	/// <summary>
	/// View for ContinuousScanView
	/// </summary>
	public partial class ContinuousScanViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="handle">Handle for NativeObject</param>
		public ContinuousScanViewController(ObjCRuntime.NativeHandle handle) : base(handle)
		{
			this.Initialize();
		}

		/// <summary>
		/// Constructor with coder
		/// </summary>
		/// <param name="coder">Coder</param>
		[Export("initWithCoder:")]
		public ContinuousScanViewController(NSCoder coder) : base(coder)
		{
			this.Initialize();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ContinuousScanViewController () : base ("ContinuousScanView", NSBundle.MainBundle)
		{
			this.Initialize();
		}

		/// <summary>
		/// Initialize the view
		/// </summary>
		private void Initialize()
		{
		}

		//strongly typed view accessor
		public new ContinuousScanView View
		{
			get
			{
				return (ContinuousScanView)base.View;
			}
		}
		//strongly typed ViewModel accessor
		public new ContinuousScanViewModel ViewModel
		{
			get
			{
				return (ContinuousScanViewModel)base.ViewModel;
			}
			set
			{
				base.ViewModel = (IMvxViewModel)value;
			}
		}

		/// <summary>
		/// Is Dialog ViewController
		/// </summary>
		protected override bool IsDialogViewController
		{
			get { return false; }
		}

		/// <summary>
		/// Initialize the view
		/// </summary>
		protected override void InitializeViews()
		{
			// The handler is empty, but the subscription must stay paired with the unsubscribe in
			// OnWindowClose.
			this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			this.ContinuousScanCheckBox.Title = Resources.SCN_CONTINUOUS_SCANNING_MODE;
			this.ContinuousScanLabel.StringValue = Resources.SCN_CONTINUOUS_SCANNING_MODE_MESSAGE;
			this.ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");
		}

		/// <summary>
		/// Set the bindings
		/// </summary>
		protected override void SetBindings()
		{
			var set = this.CreateBindingSet<ContinuousScanViewController, ContinuousScanViewModel>();
			set.Bind(this.ContinuousScanCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
			// The info icon is hidden while IsValid is true. When the settings are invalid, it
			// shows ErrorMessage as its tooltip.
			set.Bind(this.ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
			set.Bind(this.ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);
			// The checkbox is enabled from IsEnabled, which is separate from ShouldSet, the value
			// its checked state is bound to.
			set.Bind(this.ContinuousScanCheckBox).For(v => v.Enabled).To(vm => vm.IsEnabled);
			set.Apply();
		}

		/// <summary>
		/// Close Window
		/// </summary>
        protected override void OnWindowClose()
        {
            base.OnWindowClose();
			// Removes the handler added in InitializeViews, so the view model no longer references
			// this controller.
			this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }


        /// <summary>
        /// PropertyChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Property changed event arguments</param>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }
}
