/*
 * Controls the email-attachment output step on the run-workflow screen and keeps its not-prepared
 * guide label in step with the view model. After the base views are set up, it subscribes to
 * PropertyChanged and applies the current FileSaveSettingViewModel once. OnWindowClose
 * unsubscribes. The guide text is the WFL_SCAN_ATTACH_TO_EMAIL_SETTING_GUIDE_FUNCTION resource.
 */
using AppKit;
using ObjCRuntime; // NativeHandleを使うのに必要
using Foundation;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM;
using ResStrings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.WorkflowHandling;

[Register("SendEmailActionPartsViewController")]
public partial class SendEmailActionPartsViewController : WorkflowActionPartsBaseViewController
{
    // メモリ破壊を防ぐ保護コンストラクタ
    public SendEmailActionPartsViewController(NativeHandle handle) : base(handle)
    {
        Initialize();
    }
    [Export("initWithCoder:")]
    public SendEmailActionPartsViewController(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    // プログラム上で生成する場合のコンストラクタ
    public SendEmailActionPartsViewController() : base()
    {
        Initialize();
    }

    void Initialize()
    {
    }

    /// <summary>
    /// ビューモデルプロパティ
    /// </summary>
    public new SendEmailActionPartsViewModel ViewModel { get { return (SendEmailActionPartsViewModel)base.ViewModel; } }

    protected override string NotPreparedMessageLabelString
    {
        get
        {
            return ResStrings.WFL_SCAN_ATTACH_TO_EMAIL_SETTING_GUIDE_FUNCTION;
        }
    }

    protected override void InitializeViews()
    {
        base.InitializeViews();
        // The handler stays attached, and the view model's event keeps this controller referenced,
        // until OnWindowClose removes it.
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        // The current value has to be applied here because PropertyChanged reports only subsequent
        // changes.
        UpdateHiddenStateRelatedToFileSaveSetting();
    }

    protected override void OnWindowClose()
    {
        base.OnWindowClose();
        // Detaches the handler so view model changes after the window closes no longer reach this
        // controller.
        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
    }

    /// <summary>
    /// The label shows while FileSaveSettingViewModel is null and hides as soon as an instance is
    /// present.
    /// </summary>
    void UpdateHiddenStateRelatedToFileSaveSetting()
    {
        if (ViewModel.FileSaveSettingViewModel == null)
        {
            NotPreparedMessageLabelHidden = false;
        }
        else
        {
            NotPreparedMessageLabelHidden = true;
        }
    }

    private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Changes to any other property leave the label as it is.
        if (e.PropertyName == nameof(ViewModel.FileSaveSettingViewModel))
        {
            UpdateHiddenStateRelatedToFileSaveSetting();
        }
    }
}
