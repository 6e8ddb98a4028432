/*
 * Controller for the bleed-through removal panel, which the advanced option dialog embeds as a
 * child. InitializeViews fills the static labels from localized resources. SetBindings ties the
 * slider's range and position to the view model's limits and level. IsDialogViewController returns
 * false here, unlike the hosting dialog controller, which returns true.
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
	[Register ("BleedThroughRemoveSettingViewController")]
	public class BleedThroughRemoveSettingViewController : ElravoViewControllerBase
	{
		public BleedThroughRemoveSettingViewController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public BleedThroughRemoveSettingViewController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		/// <summary>
		/// Loads the BleedThroughRemoveSettingView nib from the main bundle.
		/// </summary>
		public BleedThroughRemoveSettingViewController () : base ("BleedThroughRemoveSettingView", NSBundle.MainBundle)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}

		new public BleedThroughRemoveSettingView View {
			get {
				return (BleedThroughRemoveSettingView)base.View;
			}
		}

		new public BleedThroughRemoveSettingViewModel ViewModel {
			get {
				return (BleedThroughRemoveSettingViewModel)base.ViewModel;
			}
			set {
				base.ViewModel = value;
			}
		}

		protected override bool IsDialogViewController {
			get {
				return false;
			}
		}

		protected override void InitializeViews ()
		{
			// The level caption is the localized text followed by StringUtil.ColonAndSpace, placed
			// next to the slider.
			LevelTitleTextField.StringValue = Strings.SCN_BACK_GROUND_REMOVAL_LEVEL + StringUtil.ColonAndSpace;
			LowTextField.StringValue = Strings.APP_LOW_FUNCTION;
			HighTextField.StringValue = Strings.APP_HIGH_FUNCTION;
		}

		protected override void SetBindings ()
		{
			var set = this.CreateBindingSet <BleedThroughRemoveSettingViewController, BleedThroughRemoveSettingViewModel> ();

			// NSSlider's MinValue and MaxValue are doubles, so IntToDoubleConverter adapts the
			// limit values to them. No converter parameter is passed.
			set.Bind (LevelSlider).For (v => v.MinValue).To (vm => vm.BackgroundRemovalLevelLowerLimit).WithConversion (new IntToDoubleConverter (), null);
			set.Bind (LevelSlider).For (v => v.MaxValue).To (vm => vm.BackgroundRemovalLevelUpperLimit).WithConversion (new IntToDoubleConverter (), null);
			// The level binds straight to IntValue, so the slider position is read and written as
			// an integer. For example, with limits 1 and 5, a level of 3 puts the knob at the
			// midpoint, since (3-1)/(5-1) is 0.5.
			set.Bind (LevelSlider).For (v => v.IntValue).To (vm => vm.BackgroundRemovalLevel);

			set.Apply ();
		}

		[Outlet]
		NSTextField HighTextField { get; set; }

		[Outlet]
		NSSlider LevelSlider { get; set; }

		[Outlet]
		NSTextField LevelTitleTextField { get; set; }

		[Outlet]
		NSTextField LowTextField { get; set; }

		/// <summary>
		/// Disposes each outlet that is still set and then nulls it, so a second call finds all
		/// four null and does nothing.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (HighTextField != null) {
				HighTextField.Dispose ();
				HighTextField = null;
			}

			if (LevelSlider != null) {
				LevelSlider.Dispose ();
				LevelSlider = null;
			}

			if (LevelTitleTextField != null) {
				LevelTitleTextField.Dispose ();
				LevelTitleTextField = null;
			}

			if (LowTextField != null) {
				LowTextField.Dispose ();
				LowTextField = null;
			}
		}
	}
}
