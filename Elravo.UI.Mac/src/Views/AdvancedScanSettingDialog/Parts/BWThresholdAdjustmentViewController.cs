/*
 * Connects the black-and-white threshold panel to its view model. InitializeViews fills the label
 * and guidance text from string resources and subscribes to the view model's PropertyChanged.
 * OnWindowClose removes that subscription. SetBindings links the slider's range and position to
 * the view model's limits and level, and shows the same level as text. It also greys out the text
 * and disables the slider whenever IsEnabled is false.
 */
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
	/// View for BWThresholdAdjustmentView
	/// </summary>
	public partial class BWThresholdAdjustmentViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="handle">Handle for NativeObject</param>
		public BWThresholdAdjustmentViewController(ObjCRuntime.NativeHandle handle) : base(handle)
		{
			this.Initialize();
		}

		/// <summary>
		/// Constructor with coder
		/// </summary>
		/// <param name="coder">Coder</param>
		[Export("initWithCoder:")]
		public BWThresholdAdjustmentViewController(NSCoder coder) : base(coder)
		{
			this.Initialize();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public BWThresholdAdjustmentViewController () : base ("BWThresholdAdjustmentView", NSBundle.MainBundle)
		{
			// Only this constructor names a nib, "BWThresholdAdjustmentView" in the main bundle;
			// the other two wrap an existing native object or decode one from an archive.
			this.Initialize();
		}

		/// <summary>
		/// Initialize the view
		/// </summary>
		private void Initialize()
		{
		}

		//strongly typed view accessor
		public new BWThresholdAdjustmentView View
		{
			get
			{
				// An explicit cast, so a root view of any other class throws InvalidCastException,
				// while a null view passes through as null.
				return (BWThresholdAdjustmentView)base.View;
			}
		}
		//strongly typed ViewModel accessor
		public new BWThresholdAdjustmentViewModel ViewModel
		{
			get
			{
				// A null base view model comes back as null, and a view model of another type
				// throws InvalidCastException.
				return (BWThresholdAdjustmentViewModel)base.ViewModel;
			}
			set
			{
				// The typed setter stores into the base property, so the getter above and the base
				// class both see the same single view-model reference.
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
			this.BWThresholdAdjustmentLabel.StringValue = Resources.SCN_BW_THRESHOLD;
			this.BWThresholdAdjustmentGuidance.StringValue = Resources.SCN_BW_THRESHOLD_GUIDANCE;
			// This subscription is paired with the removal in OnWindowClose; without that removal
			// the view model's event would keep a delegate pointing at this controller.
			this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
		}

		/// <summary>
		/// Set the bindings
		/// </summary>
		protected override void SetBindings()
		{
			var set = this.CreateBindingSet<BWThresholdAdjustmentViewController, BWThresholdAdjustmentViewModel>();
			// The limits arrive through IntToDoubleConverter because the slider's MinValue and
			// MaxValue are doubles.
			set.Bind(this.BWThresholdAdjustmentSlider).For(v => v.MaxValue).To(vm => vm.BWThresholdAdjustmentLevelUpperLimit).WithConversion(new IntToDoubleConverter());
			set.Bind(this.BWThresholdAdjustmentSlider).For(v => v.MinValue).To(vm => vm.BWThresholdAdjustmentLevelLowerLimit).WithConversion(new IntToDoubleConverter());
			// The slider position and the numeric text field below both follow the same level, so
			// dragging the slider also updates the displayed number.
			set.Bind(this.BWThresholdAdjustmentSlider).For(v => v.IntValue).To(vm => vm.BWThresholdAdjustmentLevel);
			set.Bind(this.BWThresholdAdjustmentValue).For(v => v.StringValue).To(vm => vm.BWThresholdAdjustmentLevel);
			// The three text fields and the slider's Enabled flag all follow IsEnabled, so the
			// whole panel greys out and locks together.
			set.Bind(this.BWThresholdAdjustmentLabel).For(v => v.TextColor).To(vm => vm.IsEnabled).WithConversion(new BooleanToDisableTextColorConverter());
			set.Bind(this.BWThresholdAdjustmentValue).For(v => v.TextColor).To(vm => vm.IsEnabled).WithConversion(new BooleanToDisableTextColorConverter());
			set.Bind(this.BWThresholdAdjustmentGuidance).For(v => v.TextColor).To(vm => vm.IsEnabled).WithConversion(new BooleanToDisableTextColorConverter());
			set.Bind(this.BWThresholdAdjustmentSlider).For(v => v.Enabled).To(vm => vm.IsEnabled);
			// Nothing in this set takes effect until Apply is called.
			set.Apply();
		}

		/// <summary>
		/// Close Window
		/// </summary>
        protected override void OnWindowClose()
        {
            base.OnWindowClose();
			// Runs after the base close logic and mirrors the subscription made in
			// InitializeViews.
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
