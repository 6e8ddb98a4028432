/*
 * Drives the bleed-through removal part of the advanced scan settings dialog by binding two
 * checkboxes, a settings button and an info icon to a RemoveBleedThroughViewModel. ShouldSet acts
 * as the master switch: it sets the bleed-through checkbox and enables both the settings button,
 * which runs OptionCommand, and the background-removal checkbox. The icon is hidden while IsValid
 * is true; otherwise it shows ErrorMessage as its tooltip.
 */
using System.ComponentModel;
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Plugin.Messenger;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

[Register("RemoveBleedThroughViewController")]
public partial class RemoveBleedThroughViewController : ElravoViewControllerBase
{
	public RemoveBleedThroughViewController(NativeHandle handle) : base(handle)
	{
		Initialize();
	}

	[Export("initWithCoder:")]
	public RemoveBleedThroughViewController(NSCoder coder) : base(coder)
	{
		Initialize();
	}

	public RemoveBleedThroughViewController() : base("RemoveBleedThroughView", NSBundle.MainBundle)
	{
		Initialize();
	}

	void Initialize()
	{
	}

	public new RemoveBleedThroughView View
	{
		get { return (RemoveBleedThroughView)base.View; }
	}

	public new RemoveBleedThroughViewModel ViewModel
	{
		get { return (RemoveBleedThroughViewModel)base.ViewModel; }
		set { base.ViewModel = value; }
	}

	protected override bool IsDialogViewController => false;

	protected override void InitializeViews()
	{
		this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

		this.BleedThroughRemoveCheckBox.Title = Resources.SCN_BLEED_THROUGH_REMOVAL;
		this.BleedThroughRemoveSettingButton.Title = Resources.SCN_BACK_GROUND_REMOVAL_LEVEL_FUNCTION;
		this.BackGroundRemoveCheckBox.Title = Resources.SCN_BACK_GROUND_REMOVAL;
		this.ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");
	}

	protected override void SetBindings()
	{
		var set = this.CreateBindingSet<RemoveBleedThroughViewController, RemoveBleedThroughViewModel>();
		set.Bind(this.BleedThroughRemoveCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
		set.Bind(this.BleedThroughRemoveSettingButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
		// With no For clause, the button's default MvvmCross target is used, so a click executes
		// OptionCommand.
		set.Bind(this.BleedThroughRemoveSettingButton).To(vm => vm.OptionCommand);
		// The background checkbox keeps its own ShouldBackgroundRemoval value; when ShouldSet is
		// false the box is only disabled, and nothing here clears its state.
		set.Bind(this.BackGroundRemoveCheckBox).For(v => v.State).To(vm => vm.ShouldBackgroundRemoval);
		set.Bind(this.BackGroundRemoveCheckBox).For(v => v.Enabled).To(vm => vm.ShouldSet);
		set.Bind(this.ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
		set.Bind(this.ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);
		set.Apply();
	}


	protected override void OnWindowClose()
	{
		base.OnWindowClose();
		// Pairs with the subscription in InitializeViews so the view model drops its reference to
		// this controller when the window closes.
		this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
	}

	void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
	}
}
