/*
 * Drives the page-end detection option panel. It sets the checkbox, description and info icon from
 * localized resources and an image, then binds them to DetectPageEndViewModel. The checkbox
 * mirrors ShouldSet and is enabled by IsEnabled, and the description colour follows IsEnabled. The
 * info icon stays hidden while IsValid is true and otherwise shows ErrorMessage as its tooltip.
 * The PropertyChanged subscription taken during view setup is released when the window closes.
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

public partial class DetectPageEndViewController : ElravoViewControllerBase
{
    #region Constructors

    public DetectPageEndViewController(global::ObjCRuntime.NativeHandle handle) : base(handle)
    {
        this.Initialize();
    }

    [Export("initWithCoder:")]
    public DetectPageEndViewController(NSCoder coder) : base(coder)
    {
        this.Initialize();
    }

    /// <summary>
    /// Passes the nib name and the main bundle to the base, so the panel's layout is loaded from
    /// the DetectPageEndView nib.
    /// </summary>
    public DetectPageEndViewController() : base("DetectPageEndView", NSBundle.MainBundle)
    {
        this.Initialize();
    }

    void Initialize()
    {
    }
    #endregion

    //strongly typed view accessor
    public new DetectPageEndView View { get => (DetectPageEndView)base.View; }

    //strongly typed ViewModel accessor
    public new DetectPageEndViewModel ViewModel { get => (DetectPageEndViewModel)base.ViewModel; set => base.ViewModel = value; }

    protected override bool IsDialogViewController { get => false; }
    protected override void InitializeViews()
    {
        this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

        this.DetectPageEndCheckBox.Title = Resources.PCL.OEM.Strings.Resources.SCN_DETECT_PAGE_END;
        this.DetectPageEndDescriptionLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_DETECT_PAGE_END_MESSAGE;
        this.ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");
    }

    protected override void SetBindings()
    {
        var bindingset = this.CreateBindingSet<DetectPageEndViewController, DetectPageEndViewModel>();

        bindingset.Bind(this.DetectPageEndCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
        // Hidden is bound straight to IsValid: a valid setting hides the icon, and an invalid one
        // reveals it with ErrorMessage as the hover text.
        bindingset.Bind(this.ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
        bindingset.Bind(this.ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);

        bindingset.Bind(this.DetectPageEndCheckBox).For(v => v.Enabled).To(vm => vm.IsEnabled);

        bindingset.Bind(this.DetectPageEndDescriptionLabel).For(v => v.TextColor).To(vm => vm.IsEnabled).WithConversion(new BooleanToDisableTextColorConverter());

        // None of the bindings above take effect until Apply is called.
        bindingset.Apply();
    }

    protected override void OnWindowClose()
    {
        base.OnWindowClose();

        // Detaching stops the view model from holding and calling this controller after its window
        // has closed.
        this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
    }

    private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
    }
}
