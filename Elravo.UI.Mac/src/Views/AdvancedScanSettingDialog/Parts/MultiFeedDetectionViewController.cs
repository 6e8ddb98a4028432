/*
 * Drives the double-feed detection part of the advanced scan settings dialog by binding one
 * checkbox and one info icon to a MultiFeedDetectionViewModel. The checkbox state follows
 * ShouldSet, and its enabled state follows IsEnabled, so the view model can lock the option
 * without changing it. The icon appears, with ErrorMessage as its tooltip, only when IsValid is
 * false.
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

[Register("MultiFeedDetectionViewController")]
public partial class MultiFeedDetectionViewController : ElravoViewControllerBase
{
	public MultiFeedDetectionViewController(NativeHandle handle) : base(handle)
	{
		Initialize();
	}

	[Export("initWithCoder:")]
	public MultiFeedDetectionViewController(NSCoder coder) : base(coder)
	{
		Initialize();
	}

	/// <summary>
	/// Loads the nib named MultiFeedDetectionView from the main bundle; the handle and coder
	/// constructors cover instances the runtime creates itself.
	/// </summary>
	public MultiFeedDetectionViewController() : base("MultiFeedDetectionView", NSBundle.MainBundle)
	{
		Initialize();
	}

	void Initialize()
	{
	}

	public new MultiFeedDetectionView View
	{
		// This is a hard cast, so it throws InvalidCastException if the loaded view is of another
		// type.
		get { return (MultiFeedDetectionView)base.View; }
	}

	public new MultiFeedDetectionViewModel ViewModel
	{
		get { return (MultiFeedDetectionViewModel)base.ViewModel; }
		set { base.ViewModel = value; }
	}

	protected override bool IsDialogViewController => false;

	protected override void InitializeViews()
	{
		this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

		this.MultiFeedCheckBox.Title = Resources.SCN_DOUBLE_FEED_DETECTION;
		this.ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");
	}

	protected override void SetBindings()
	{
		var set = this.CreateBindingSet<MultiFeedDetectionViewController, MultiFeedDetectionViewModel>();
		set.Bind(this.MultiFeedCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
		set.Bind(this.ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
		set.Bind(this.ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);
		set.Bind(this.MultiFeedCheckBox).For(v => v.Enabled).To(vm => vm.IsEnabled);
		set.Apply();
	}

	protected override void OnWindowClose()
	{
		base.OnWindowClose();
		// Undoes the subscription made in InitializeViews; otherwise the view model holds on to
		// this controller after the window closes.
		this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
	}

	void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
	}
}
