/*
 * Controller for a view with a slider that sets the text-enhancement level. Labels are filled from
 * localized strings. The slider's minimum, maximum and current value are bound to the view model.
 * Each constructor calls Initialize, which does nothing. IsDialogViewController reports false to
 * the base class.
 */
using Foundation;
using AppKit;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Views.Base;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Converters;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog;

[Register("ThickTextLevelSettingViewController")]
public partial class ThickTextLevelSettingViewController : ElravoViewControllerBase
{
	public ThickTextLevelSettingViewController(ObjCRuntime.NativeHandle handle) : base(handle)
	{
		Initialize();
	}

	[Export("initWithCoder:")]
	public ThickTextLevelSettingViewController(NSCoder coder) : base(coder)
	{
		Initialize();
	}

	public ThickTextLevelSettingViewController() : base("ThickTextLevelSettingView", NSBundle.MainBundle)
	{
		Initialize();
	}

	void Initialize()
	{
	}

	/// <summary>
	/// The typed View and ViewModel accessors cast the base values and throw if a different type
	/// was assigned.
	/// </summary>
	public new ThickTextLevelSettingView View => (ThickTextLevelSettingView)base.View;
	public new ThickTextLevelSettingViewModel ViewModel
	{
		get { return (ThickTextLevelSettingViewModel)base.ViewModel; }
		set { base.ViewModel = value; }
	}

	protected override bool IsDialogViewController
	{
		get { return false; }
	}

	protected override void InitializeViews()
	{
        // The title label gets the shared colon-and-space suffix appended to the localized text.
        LevelTitleLabel.StringValue = Strings.SCN_TEXT_ENHANCEMENT_LEVEL_LABEL + StringUtil.ColonAndSpace;
        LowLabel.StringValue = Strings.APP_LOW_FUNCTION;
        HighLabel.StringValue = Strings.APP_HIGH_FUNCTION;
    }

	protected override void SetBindings()
	{
		var set = this.CreateBindingSet<ThickTextLevelSettingViewController, ThickTextLevelSettingViewModel>();
		// The limits are ints in the view model, so they pass through IntToDoubleConverter for the
		// slider's double MinValue and MaxValue. Both bounds are declared before the value
		// binding.
		set.Bind(LevelSlider).For(v => v.MinValue).To(vm => vm.ThickTextLevelLowerLimit).WithConversion(new IntToDoubleConverter());
		set.Bind(LevelSlider).For(v => v.MaxValue).To(vm => vm.ThickTextLevelUpperLimit).WithConversion(new IntToDoubleConverter());
		// The level binds to IntValue, so it needs no converter.
		set.Bind(LevelSlider).For(v => v.IntValue).To(vm => vm.ThickTextLevel);
		set.Apply();
	}
}
