/*
 * Hosts the scan-to-cloud settings dialog. It embeds a separately created view controller for the
 * view model's FileActionSettingContent into a stack view. It wires the Save, Cancel and Revert
 * buttons to commands on ScanToCloudDialogViewModel through one MvvmCross binding set. The
 * embedded content and this dialog work on the same settings object taken from the dialog's view
 * model. When the window closes, the controller runs ViewClosingCommand if that command may
 * execute.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views;

using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

[Register(nameof(ScanToCloudDialogViewController))]
public class ScanToCloudDialogViewController : ElravoViewControllerBase
{
    public const string TableViewCellIdentifier = "TableViewCell";

    public ScanToCloudDialogViewController(NativeHandle handle) : base(handle)
    {
        Initialize();
    }

    [Export("initWithCoder:")]
    public ScanToCloudDialogViewController(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    /// <summary>
    /// Loads the view from the nib named after ScanToCloudDialogView in the main bundle. The other
    /// two constructors serve instances made from a native handle or decoded by a coder.
    /// </summary>
    public ScanToCloudDialogViewController() : base(nameof(ScanToCloudDialogView), NSBundle.MainBundle)
    {
        Initialize();
    }

    void Initialize()
    {
    }

    /// <summary>
    /// A plain cast of base.View, so it throws if the loaded view is of another type.
    /// </summary>
    public new ScanToCloudDialogView View => (ScanToCloudDialogView)base.View;

    /// <summary>
    /// Typed wrapper over the base ViewModel; the getter's cast throws if a different view model
    /// type was assigned.
    /// </summary>
    public new ScanToCloudDialogViewModel ViewModel
    {
        get { return (ScanToCloudDialogViewModel)base.ViewModel; }
        set { base.ViewModel = value; }
    }

    /// <summary>
    /// Evaluated on every access, so it always reads the content of the current ViewModel.
    /// </summary>
    SaveCloudActionSettingViewModel SettingContentViewModel => ViewModel.FileActionSettingContent;

    #region ダイアログか否か

    /// <summary>
    /// Tells the base class that this controller is presented as a dialog.
    /// </summary>
    protected override bool IsDialogViewController => true;

    #endregion

    #region 初期表示処理

    protected override void InitializeViews()
    {
        SaveButton.Title = Resources.APP_SAVE_FUNCTION;
        CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
        DefaultButton.Title = Resources.APP_REVERT_TO_DEFAULT_FUNCTION;
        // The content controller is built from the same FileActionSettingContent instance the
        // dialog's view model holds, so edits in the embedded view change that shared object.
        var contentView = ViewUtil.CreateViewController<SaveCloudActionSettingViewModel>(ViewModel.FileActionSettingContent);
        // Turned off so the stack view's Auto Layout constraints, not an autoresizing mask, size
        // and place the embedded view.
        contentView.View.TranslatesAutoresizingMaskIntoConstraints = false;
        StackView.AddView(contentView.View, NSStackViewGravity.Top);
    }
    #endregion

    #region バインディング

    protected override void SetBindings()
    {
        var bindingSet = this.CreateBindingSet<ScanToCloudDialogViewController, ScanToCloudDialogViewModel>();

        bindingSet.Bind(SaveButton).To(vm => vm.SaveCommand);
        // Enabled follows SaveCommand.Executable, so Save is greyed out whenever the command
        // cannot run.
        bindingSet.Bind(SaveButton).For(v => v.Enabled).To(vm => vm.SaveCommand.Executable);

        bindingSet.Bind(CancelButton).To(vm => vm.CancelCommand);

        bindingSet.Bind(DefaultButton).To(vm => vm.SetToDefaultCommand);

        // None of the bindings above take effect until Apply is called.
        bindingSet.Apply();
    }

    #endregion

    #region View Control

    protected override void OnWindowClose()
    {
        base.OnWindowClose();
        // The CanExecute guard keeps closing the window from running the command when the view
        // model does not allow it.
        if (ViewModel.ViewClosingCommand.CanExecute()) ViewModel.ViewClosingCommand.Execute();
    }

    #endregion

    #region Outlets

    [Outlet]
    NSButton CancelButton { get; set; }

    [Outlet]
    NSButton DefaultButton { get; set; }

    [Outlet]
    NSButton SaveButton { get; set; }

    [Outlet]
    NSStackView StackView { get; set; }

    /// <summary>
    /// Disposes each outlet and sets it to null; the null checks make a second call do nothing.
    /// </summary>
    void ReleaseDesignerOutlets()
    {
        if (CancelButton != null)
        {
            CancelButton.Dispose();
            CancelButton = null;
        }

        if (DefaultButton != null)
        {
            DefaultButton.Dispose();
            DefaultButton = null;
        }

        if (SaveButton != null)
        {
            SaveButton.Dispose();
            SaveButton = null;
        }

        if (StackView != null)
        {
            StackView.Dispose();
            StackView = null;
        }
    }

    #endregion
}
