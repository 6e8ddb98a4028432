/*
 * Runs the edge-cut option panel, binding its checkbox, setting button, description and info icon
 * to EdgeCutViewModel. Here the description text is bound to ScanEdgeCutMessage rather than set
 * once. The setting button's Enabled state is computed in code rather than bound, because it
 * depends on both IsEnabled and ShouldSet. A PropertyChanged handler, attached during view setup
 * and detached on window close, recomputes that state whenever either property changes.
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

public partial class EdgeCutViewController : ElravoViewControllerBase
{
    #region Constructors

    public EdgeCutViewController(global::ObjCRuntime.NativeHandle handle) : base(handle)
    {
        this.Initialize();
    }

    [Export("initWithCoder:")]
    public EdgeCutViewController(NSCoder coder) : base(coder)
    {
        this.Initialize();
    }

    public EdgeCutViewController() : base("EdgeCutView", NSBundle.MainBundle)
    {
        this.Initialize();
    }

    void Initialize()
    {
    }
    #endregion

    //strongly typed view accessor
    public new EdgeCutView View { get => (EdgeCutView)base.View; }

    //strongly typed ViewModel accessor
    public new EdgeCutViewModel ViewModel { get => (EdgeCutViewModel)base.ViewModel; set => base.ViewModel = value; }

    protected override bool IsDialogViewController { get => false; }
    protected override void InitializeViews()
    {
        this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

        this.EdgeCutCheckBox.Title = Resources.PCL.OEM.Strings.Resources.SCN_EDGE_CUT;
        this.EdgeCutSettingButton.Title = Resources.PCL.OEM.Strings.Resources.APP_SETTING_OPEN_DIALOG_FUNCTION;
        this.ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");

        // The handler reacts only to later changes, so the button's starting state is set here
        // from the current view model values.
        this.UpdateEdgeCutSettingButtonState();
    }

    protected override void SetBindings()
    {
        var bindingset = this.CreateBindingSet<EdgeCutViewController, EdgeCutViewModel>();

        bindingset.Bind(this.EdgeCutCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
        bindingset.Bind(this.EdgeCutSettingButton).To(vm => vm.OptionCommand);
        bindingset.Bind(this.ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
        bindingset.Bind(this.ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);
        bindingset.Bind(this.EdgeCutDescriptionLabel).For(v => v.StringValue).To(vm => vm.ScanEdgeCutMessage);

        bindingset.Bind(this.EdgeCutCheckBox).For(v => v.Enabled).To(vm => vm.IsEnabled);

        bindingset.Bind(this.EdgeCutDescriptionLabel).For(v => v.TextColor).To(vm => vm.IsEnabled).WithConversion(new BooleanToDisableTextColorConverter());

        bindingset.Apply();
    }

    protected override void OnWindowClose()
    {
        base.OnWindowClose();

        // This must be undone here; otherwise the view model keeps calling
        // UpdateEdgeCutSettingButtonState against the outlets of a closed window.
        this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
    }

    private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only the two inputs of the button's enabled rule trigger a refresh; all other property
        // changes are ignored.
        if (e.PropertyName == nameof(this.ViewModel.ShouldSet) || e.PropertyName == nameof(this.ViewModel.IsEnabled))
        {
            this.UpdateEdgeCutSettingButtonState();
        }
    }

    private void UpdateEdgeCutSettingButtonState()
    {
        // Equivalent to IsEnabled && ShouldSet. With IsEnabled true and ShouldSet false the button
        // is disabled, and with IsEnabled false it stays disabled whatever ShouldSet is.
        this.EdgeCutSettingButton.Enabled = this.ViewModel.IsEnabled ? this.ViewModel.ShouldSet : false;
    }
}
