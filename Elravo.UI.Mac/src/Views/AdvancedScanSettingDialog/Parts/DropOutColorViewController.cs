/*
 * Controls the drop-out colour option panel. It sets the checkbox, description, setting button and
 * info icon from localized resources, then binds them to DropOutColorViewModel. ShouldSet drives
 * both the checkbox state and whether the setting button can be pressed, and pressing it runs
 * OptionCommand. The info icon is hidden while IsValid holds and carries ErrorMessage as its
 * tooltip. The PropertyChanged subscription taken during view setup is released on window close.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using CGRect = global::System.Drawing.RectangleF;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

public partial class DropOutColorViewController : ElravoViewControllerBase
{
    #region Constructors

    public DropOutColorViewController(global::ObjCRuntime.NativeHandle handle) : base(handle)
    {
        this.Initialize();
    }

    [Export("initWithCoder:")]
    public DropOutColorViewController(NSCoder coder) : base(coder)
    {
        this.Initialize();
    }

    public DropOutColorViewController() : base("DropOutColorView", NSBundle.MainBundle)
    {
        this.Initialize();
    }

    void Initialize()
    {
    }
    #endregion

    //strongly typed view accessor
    public new DropOutColorView View { get => (DropOutColorView)base.View; }

    //strongly typed ViewModel accessor
    public new DropOutColorViewModel ViewModel { get => (DropOutColorViewModel)base.ViewModel; set => base.ViewModel = value; }

    protected override bool IsDialogViewController { get => false; }
    protected override void InitializeViews()
    {
        this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

        this.DropOutColorCheckBox.Title = Resources.PCL.OEM.Strings.Resources.SCN_DROP_COLOR;
        this.DropOutColorDescriptionLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_DROP_COLOR_MESSAGE;
        this.DropOutColorSettingButton.Title = Resources.PCL.OEM.Strings.Resources.SCN_DROP_COLOR_SELECT;
        this.ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");

    }

    protected override void SetBindings()
    {
        var bindingset = this.CreateBindingSet<DropOutColorViewController, DropOutColorViewModel>();

        bindingset.Bind(this.DropOutColorCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
        // The setting button is usable only while ShouldSet is true; this panel binds nothing to
        // IsEnabled.
        bindingset.Bind(this.DropOutColorSettingButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
        // No target property is given, so the button's default binding is used and a click runs
        // OptionCommand.
        bindingset.Bind(this.DropOutColorSettingButton).To(vm => vm.OptionCommand);
        bindingset.Bind(this.ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
        bindingset.Bind(this.ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);

        // The bindings start working only once Apply runs.
        bindingset.Apply();
    }

    protected override void OnWindowClose()
    {
        base.OnWindowClose();

        // Removing the handler after the base close logic stops the view model from referencing
        // this controller once the window is gone.
        this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
    }

    private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
    }
}
