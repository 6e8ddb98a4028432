/*
 * Drives the color tone adjustment panel. A checkbox bound to ShouldSet enables the Auto and
 * Custom radio buttons. A settings button runs OptionCommand, and an info icon appears with
 * ErrorMessage as its tooltip when IsValid is false. The radio states and the settings button's
 * Enabled flag are not bound; UpdateColorToneAdjustmentState sets them from
 * AutoColorToneAdjustment and ShouldSet. That method runs once in InitializeViews and again
 * whenever PropertyChanged reports either property. The radio actions write
 * AutoColorToneAdjustment back to the view model, so the panel refreshes through that same event
 * when the view model raises it.
 */
using AppKit;
using Foundation;
using System;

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
	/// View for ColorToneAdjustmentView
	/// </summary>
	public partial class ColorToneAdjustmentViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="handle">Handle for NativeObject</param>
		public ColorToneAdjustmentViewController(ObjCRuntime.NativeHandle handle) : base(handle)
		{
			this.Initialize();
		}

		/// <summary>
		/// Constructor with coder
		/// </summary>
		/// <param name="coder">Coder</param>
		[Export("initWithCoder:")]
		public ColorToneAdjustmentViewController(NSCoder coder) : base(coder)
		{
			this.Initialize();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ColorToneAdjustmentViewController () : base ("ColorToneAdjustmentView", NSBundle.MainBundle)
		{
			// This constructor loads the nib "ColorToneAdjustmentView" from the main bundle.
			this.Initialize();
		}

		/// <summary>
		/// Initialize the view
		/// </summary>
		private void Initialize()
		{
		}

		//strongly typed view accessor
		public new ColorToneAdjustmentView View
		{
			get
			{
				// An explicit cast, so a root view of another class throws InvalidCastException.
				return (ColorToneAdjustmentView)base.View;
			}
		}
		//strongly typed ViewModel accessor
		public new ColorToneAdjustmentViewModel ViewModel
		{
			get
			{
				// A null base view model comes back as null, and any other type throws
				// InvalidCastException.
				return (ColorToneAdjustmentViewModel)base.ViewModel;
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
			this.ColorToneAdjustmentCheckBox.Title = Resources.SCN_COLORTONE;
			this.AutoRadioButton.Title = Resources.SCN_COLORTONE_AUTO;
			this.CustomRadioButton.Title = Resources.SCN_COLORTONE_CUSTOM;
			this.ColorToneAdjustmentSettingButton.Title = Resources.APP_SETTING_OPEN_DIALOG_FUNCTION;
			// Only the image is set here; the icon's visibility and tooltip come from the bindings
			// in SetBindings.
			this.ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");

			this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			// The first update is needed because no change event has fired yet, so the radios and
			// the settings button would otherwise not reflect the view model's starting values.
			this.UpdateColorToneAdjustmentState();
		}

		/// <summary>
		/// Set the bindings
		/// </summary>
		protected override void SetBindings()
		{
			var set = this.CreateBindingSet<ColorToneAdjustmentViewController, ColorToneAdjustmentViewModel>();
			set.Bind(this.ColorToneAdjustmentCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
			// The radios are enabled only while ShouldSet is true, but their on/off state is left
			// to UpdateColorToneAdjustmentState.
			set.Bind(this.AutoRadioButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
			set.Bind(this.CustomRadioButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
			// Without a For target, the button's click is bound to OptionCommand; its Enabled flag
			// is set separately in UpdateColorToneAdjustmentState.
			set.Bind(this.ColorToneAdjustmentSettingButton).To(vm => vm.OptionCommand);
			// Hidden follows IsValid: the icon is hidden while the view model is valid, and shown
			// with ErrorMessage as its tooltip when it is not.
			set.Bind(this.ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
			set.Bind(this.ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);
			set.Apply();
		}

		/// <summary>
		/// Close Window
		/// </summary>
        protected override void OnWindowClose()
        {
            base.OnWindowClose();
			// Removes the handler added in InitializeViews so the view model no longer refers to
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
			// Changes to any other property are ignored here. For example, ShouldSet turning true
			// while Custom is selected enables the settings button.
			if (e.PropertyName == nameof(ColorToneAdjustmentViewModel.AutoColorToneAdjustment) ||
                e.PropertyName == nameof(ColorToneAdjustmentViewModel.ShouldSet))
            {
                this.UpdateColorToneAdjustmentState();
            }
        }

		/// <summary>
		/// Auto Radio Button Action
		/// </summary>
		/// <param name="sender">Sender Object</param>
		[Action("AutoRadioButtonAction:")]
		private void AutoRadioButtonAction(NSButton sender)
		{
            // Selecting Auto only writes the view model; the radio states and the button are
            // updated when the change comes back through PropertyChanged.
            this.ViewModel.AutoColorToneAdjustment = true;
		}

		/// <summary>
		/// Custom Radio Button Action
		/// </summary>
		/// <param name="sender">Sender Object</param>
		[Action("CustomRadioButtonAction:")]
		private void CustomRadioButtonAction(NSButton sender)
		{
            this.ViewModel.AutoColorToneAdjustment = false;
		}

		/// <summary>
		/// Update ColorTone Adjustment State
		/// </summary>
		private void UpdateColorToneAdjustmentState()
        {
            // With Auto on, the settings button is disabled whatever ShouldSet is. With Auto off,
            // the button is enabled only when ShouldSet is true, so ShouldSet false leaves Custom
            // selected but the button disabled.
            if (this.ViewModel.AutoColorToneAdjustment)
            {
                this.AutoRadioButton.State = NSCellStateValue.On;
                this.CustomRadioButton.State = NSCellStateValue.Off;
                this.ColorToneAdjustmentSettingButton.Enabled = false;
            }
            else
            {
                this.AutoRadioButton.State = NSCellStateValue.Off;
                this.CustomRadioButton.State = NSCellStateValue.On;
                this.ColorToneAdjustmentSettingButton.Enabled = this.ViewModel.ShouldSet;
            }
        }
	}
}
