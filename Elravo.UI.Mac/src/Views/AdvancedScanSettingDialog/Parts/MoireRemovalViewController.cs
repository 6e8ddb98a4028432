/*
 * Drives the moire-removal part of the advanced scan settings dialog by binding one checkbox and
 * an info icon to a MoireRemovalViewModel. The checkbox state follows ShouldSet, and its enabled
 * state follows IsEnabled, so the view model can lock the option without changing it. The icon is
 * hidden while IsValid is true; otherwise it shows ErrorMessage as its tooltip.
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

[Register("MoireRemovalViewController")]
public partial class MoireRemovalViewController : ElravoViewControllerBase
{
	public MoireRemovalViewController(NativeHandle handle) : base(handle)
	{
		Initialize();
	}

	[Export("initWithCoder:")]
	public MoireRemovalViewController(NSCoder coder) : base(coder)
	{
		Initialize();
	}

	/// <summary>
	/// Loads the nib named MoireRemovalView from the main bundle.
	/// </summary>
	public MoireRemovalViewController() : base("MoireRemovalView", NSBundle.MainBundle)
	{
		Initialize();
	}

	void Initialize()
	{
	}

	protected override bool IsDialogViewController => false;

	public new MoireRemovalView View
	{
		get { return (MoireRemovalView)base.View; }
	}

	public new MoireRemovalViewModel ViewModel
	{
		get { return (MoireRemovalViewModel)base.ViewModel; }
		set { base.ViewModel = value; }
	}

	protected override void InitializeViews()
	{
		this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

		this.MoireRemovelCheckBox.Title = Resources.SCN_MOIRE_REMOVAL;
		this.ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");
	}

	protected override void SetBindings()
	{
		var set = this.CreateBindingSet<MoireRemovalViewController, MoireRemovalViewModel>();
		set.Bind(this.MoireRemovelCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
		// Hidden takes IsValid unchanged: IsValid true hides the icon, and false reveals it.
		set.Bind(this.ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
		set.Bind(this.ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);
		set.Bind(this.MoireRemovelCheckBox).For(v => v.Enabled).To(vm => vm.IsEnabled);
		set.Apply();
	}

	protected override void OnWindowClose()
	{
		base.OnWindowClose();
		// Removes the handler added in InitializeViews so the view model no longer references this
		// controller once the window closes.
		this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
	}

	void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
	}
}
