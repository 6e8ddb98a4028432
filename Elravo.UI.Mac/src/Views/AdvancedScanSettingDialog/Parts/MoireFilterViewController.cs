/*
 * Drives the moire-filter part of the advanced scan settings dialog by binding three nib outlets
 * to a MoireFilterViewModel through MvvmCross. The checkbox mirrors ShouldSet. The level button
 * runs OptionCommand and is enabled only while ShouldSet is true. The info icon shows ErrorMessage
 * as its tooltip while IsValid is false. A PropertyChanged subscription runs from InitializeViews
 * until OnWindowClose.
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

[Register("MoireFilterViewController")]
public partial class MoireFilterViewController : ElravoViewControllerBase
{
	public MoireFilterViewController(NativeHandle handle) : base(handle)
	{
		Initialize();
	}

	[Export("initWithCoder:")]
	public MoireFilterViewController(NSCoder coder) : base(coder)
	{
		Initialize();
	}

	/// <summary>
	/// Loads the nib named MoireFilterView from the main bundle.
	/// </summary>
	public MoireFilterViewController() : base("MoireFilterView", NSBundle.MainBundle)
	{
		Initialize();
	}

	void Initialize()
	{
	}

	protected override bool IsDialogViewController => false;

	public new MoireFilterView View
	{
		get { return (MoireFilterView)base.View; }
	}

	public new MoireFilterViewModel ViewModel
	{
		get { return (MoireFilterViewModel)base.ViewModel; }
		set { base.ViewModel = value; }
	}

	protected override void InitializeViews()
	{
		this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

		this.MoireFilterCheckBox.Title = Resources.SCN_MOIRE_REMOVAL;
		this.MoireFilterLevelSettingButton.Title = Resources.SCN_MOIRE_REMOVAL_LEVEL_FUNCTION;
		this.ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");
	}

	protected override void SetBindings()
	{
		var set = this.CreateBindingSet<MoireFilterViewController, MoireFilterViewModel>();
		set.Bind(this.MoireFilterCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
		set.Bind(this.MoireFilterLevelSettingButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
		set.Bind(this.MoireFilterLevelSettingButton).To(vm => vm.OptionCommand);
		set.Bind(this.ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
		set.Bind(this.ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);
		set.Apply();
	}

	protected override void OnWindowClose()
	{
		base.OnWindowClose();
		// Pairs with the += in InitializeViews; without it, the view model keeps this controller
		// reachable after the window closes.
		this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
	}

	void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		// Runs for every property name, not only ShouldSet, and sets the same value that the
		// Enabled binding on this button already applies.
		this.MoireFilterLevelSettingButton.Enabled = this.ViewModel.ShouldSet;
	}
}
