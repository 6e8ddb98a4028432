/*
 * Manages the edge enhancement option panel. It labels the checkbox, description and level button
 * from localized strings and binds them to EdgeEnhancementViewModel. Setting ShouldSet both checks
 * the box and enables the level button, whose click runs OptionCommand. The info icon appears only
 * when IsValid is false, with ErrorMessage as its tooltip. Its PropertyChanged subscription lasts
 * from view setup until window close.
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

public partial class EdgeEnhancementViewController : ElravoViewControllerBase
{
    #region Constructors

    public EdgeEnhancementViewController(global::ObjCRuntime.NativeHandle handle) : base(handle)
    {
        this.Initialize();
    }

    [Export("initWithCoder:")]
    public EdgeEnhancementViewController(NSCoder coder) : base(coder)
    {
        this.Initialize();
    }

    /// <summary>
    /// Loads the layout from the EdgeEnhancementView nib in the main bundle.
    /// </summary>
    public EdgeEnhancementViewController() : base("EdgeEnhancementView", NSBundle.MainBundle)
    {
        this.Initialize();
    }

    void Initialize()
    {
    }
    #endregion

    //strongly typed view accessor
    public new EdgeEnhancementView View { get => (EdgeEnhancementView)base.View; }

    //strongly typed ViewModel accessor
    public new EdgeEnhancementViewModel ViewModel { get => (EdgeEnhancementViewModel)base.ViewModel; set => base.ViewModel = value; }

    protected override bool IsDialogViewController { get => false; }
    protected override void InitializeViews()
    {
        this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

        this.EdgeEnhancementCheckBox.Title = Resources.PCL.OEM.Strings.Resources.SCN_EDGE_ENHANCEMENT;
        this.EdgeEnhancementDescriptionLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_EDGE_ENHANCEMENT_MESSAGE;
        this.EdgeEnhancementSettingButton.Title = Resources.PCL.OEM.Strings.Resources.SCN_EDGE_ENHANCEMENT_LEVEL;
        this.ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");
    }

    protected override void SetBindings()
    {
        var bindingset = this.CreateBindingSet<EdgeEnhancementViewController, EdgeEnhancementViewModel>();

        bindingset.Bind(this.EdgeEnhancementCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
        // Enabled follows ShouldSet alone, so the level button greys out whenever the checkbox is
        // cleared.
        bindingset.Bind(this.EdgeEnhancementSettingButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
        // No target property is named, so the button's default binding ties its click to
        // OptionCommand.
        bindingset.Bind(this.EdgeEnhancementSettingButton).To(vm => vm.OptionCommand);
        bindingset.Bind(this.ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
        bindingset.Bind(this.ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);

        bindingset.Apply();
    }

    protected override void OnWindowClose()
    {
        base.OnWindowClose();

        // Undoes the subscription from InitializeViews, so the view model no longer references the
        // closed controller.
        this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
    }

    private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
    }
}
