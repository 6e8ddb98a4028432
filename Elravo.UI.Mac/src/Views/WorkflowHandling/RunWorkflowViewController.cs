/*
 * Builds and drives the run-workflow screen, which shows a navigation stack, the selected device,
 * one input step and one output step, with Start and Cancel bound to view model commands.
 * InitializeViews first runs ViewLoadedCommand, then embeds the navigation stack view and styles
 * the outlets. It then replaces the input and output placeholders with action-part views chosen by
 * view model type. SetBindings wires the device label and both buttons through an MvvmCross
 * binding set.
 */
using AppKit;
using ObjCRuntime; // NativeHandleを使うのに必要
using Foundation;
using MvvmCross.Commands;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using MvvmCross.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM;
using ResStrings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Controls = Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.WorkflowHandling;

/// <summary>
/// RunWorkflowViewのビューコントローラ
/// </summary>
[MvxContentPresentation]
[Register("RunWorkflowViewController")]
public partial class RunWorkflowViewController : ElravoViewControllerBase
{
    // メモリ破壊を防ぐ保護コンストラクタ
    public RunWorkflowViewController(NativeHandle handle) : base(handle)
    {
        Initialize();
    }
    [Export("initWithCoder:")]
    public RunWorkflowViewController(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    // プログラム上で生成する場合のコンストラクタ
    public RunWorkflowViewController() : base("RunWorkflowView", NSBundle.MainBundle)
    {
        Initialize();
    }

    void Initialize()
    {
    }

    /// <summary>
    /// ビュー
    /// </summary>
    public new RunWorkflowView View { get { return (RunWorkflowView)base.View; } }

    /// <summary>
    /// ビューモデル
    /// </summary>
    public new RunWorkflowViewModel ViewModel { get { return (RunWorkflowViewModel)base.ViewModel; } set { base.ViewModel = value; } }

    #region // ElravoViewControllerBaseプロパティのオーバーライド //

    protected override bool IsDialogViewController
    {
        get
        {
            return false;
        }
    }

    #endregion

    protected override void InitializeViews()
    {
        // This runs before anything reads the navigation stack or action collections, so whatever
        // the command prepares is in place for the steps below. When CanExecute is false, the
        // command is skipped and setup still continues.
        if (ViewModel.ViewLoadedCommand.CanExecute())
        {
            ViewModel.ViewLoadedCommand.Execute();
        }

        SetNavigationView();

        View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Controls.Colors.Gray);

        // ImageNamed returns null for an unknown name, which would leave the arrow image view
        // empty.
        ArrowImageView.Image = NSImage.ImageNamed("workflow_arrow");

        StartButton.Title = ResStrings.APP_START_FUNCTION;
        ViewUtil.SetButtonTitleColor(StartButton, Controls.Colors.Main);

        CancelButton.Title = ResStrings.APP_CANCEL_FUNCTION;
        BottomView.FillColor = ColorUtil.ConvertNSColorFromString(Controls.Colors.White);
        BottomView.BorderColor = NSColor.Clear;
        DetailLabel.StringValue = ResStrings.WFL_GUIDE_START_WORKFLOW_MESSAGE;

        SetInputActionView();
        SetOutputActionView();
    }

    protected override void SetBindings()
    {
        // This typed binding set describes bindings between the controller and
        // RunWorkflowViewModel; none of them take effect until Apply is called.
        var bindingSet = this.CreateBindingSet<RunWorkflowViewController, RunWorkflowViewModel>();

        // Shows DeviceInfo.ShortDeviceName through a ConcatStringConverter built from the
        // DEV_SELECTED_DEVICE text plus StringUtil.ColonAndSpace. The label refreshes whenever the
        // bound name changes.
        bindingSet.Bind(CurrentDeviceLabel).For(v => v.StringValue).To(vm => vm.DeviceInfo.ShortDeviceName).WithConversion(new ConcatStringConverter(ResStrings.DEV_SELECTED_DEVICE + StringUtil.ColonAndSpace));

        // Binds the Activated event by name, so clicking Start executes DoCommand.
        bindingSet.Bind(StartButton).For("Activated").To(vm => vm.DoCommand);

        bindingSet.Bind(CancelButton).To(vm => vm.CancelCommand);

        bindingSet.Apply();
    }

    #region // private メソッド //

    /// <summary>
    /// ナビゲーションスタックのビューをセットします。
    /// </summary>
    private void SetNavigationView()
    {
        //Nib を使用する場合
        NSView npView = this.CreateView(ViewModel.NavigationStackViewModel);
        // Autoresizing-mask constraints are turned off so they cannot conflict with the four edge
        // constraints added below.
        npView.TranslatesAutoresizingMaskIntoConstraints = false;
        // The subview must be added before the constraints, because each one relates npView to
        // PHNavigationStackView, and both need View as a common ancestor.
        PHNavigationStackView.AddSubview(npView);

        // Trailing, top, leading and bottom are each pinned with multiplier 1 and constant 0, so
        // npView fills the placeholder exactly; for example, a 600×44 placeholder gives a 600×44
        // navigation view.
        View.AddConstraint(NSLayoutConstraint.Create(npView,
                               NSLayoutAttribute.Trailing,
                               NSLayoutRelation.Equal,
                               PHNavigationStackView,
                               NSLayoutAttribute.Trailing,
                               1, 0));

        View.AddConstraint(NSLayoutConstraint.Create(npView,
                               NSLayoutAttribute.Top,
                               NSLayoutRelation.Equal,
                               PHNavigationStackView,
                               NSLayoutAttribute.Top,
                               1, 0));
        View.AddConstraint(NSLayoutConstraint.Create(npView,
                               NSLayoutAttribute.Leading,
                               NSLayoutRelation.Equal,
                               PHNavigationStackView,
                               NSLayoutAttribute.Leading,
                               1, 0));
        View.AddConstraint(NSLayoutConstraint.Create(npView,
                               NSLayoutAttribute.Bottom,
                               NSLayoutRelation.Equal,
                               PHNavigationStackView,
                               NSLayoutAttribute.Bottom,
                               1, 0));
    }

    /// <summary>
    /// 入力動作分位ビューをセットします。
    /// </summary>
    private void SetInputActionView()
    {
        // Only the first input view model is used, and the collection is expected to hold at least
        // one entry. An entry that is not a ScanActionPartsViewModel leaves the input placeholder
        // untouched.
        WorkflowActionPartsBaseViewModel viewModel = ViewModel.InputActionViewModelCollection[0];

        if ((viewModel != null) && (viewModel is ScanActionPartsViewModel))
            ReplacePlaceHolderView(PHInputActionView, viewModel as ScanActionPartsViewModel);
    }

    /// <summary>
    /// 出力動作分位ビューをセットします。
    /// </summary>
    private void SetOutputActionView()
    {
        // As on the input side, only the first output view model is shown, and the collection must
        // not be empty.
        WorkflowActionPartsBaseViewModel viewModel = ViewModel.OutputActionViewModelCollection[0];

        if (viewModel != null)
        {
            // The types are tested in this order and the first match wins. A type outside these
            // four leaves PHOutputActionView as the nib created it.
            if (viewModel is SaveLocalActionPartsViewModel)
                ReplacePlaceHolderView(PHOutputActionView, viewModel as SaveLocalActionPartsViewModel);
            else if (viewModel is OpenApplicationActionPartsViewModel)
                ReplacePlaceHolderView(PHOutputActionView, viewModel as OpenApplicationActionPartsViewModel);
            else if (viewModel is SendEmailActionPartsViewModel)
                ReplacePlaceHolderView(PHOutputActionView, viewModel as SendEmailActionPartsViewModel);
            else if (viewModel is SaveCloudActionPartsViewModel)
                ReplacePlaceHolderView(PHOutputActionView, viewModel as SaveCloudActionPartsViewModel);

        }
    }
    #endregion
}
