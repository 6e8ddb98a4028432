/*
 * Shows the open-application output step on the run-workflow screen and keeps its not-prepared
 * guide label in step with the view model. InitializeViews subscribes to PropertyChanged and
 * applies the current FileSaveSettingViewModel once. After that, only changes to that property
 * recompute the label, and OnWindowClose detaches the handler. The guide text is the
 * WFL_SCAN_OPEN_APPLICATION_SETTING_GUIDE_FUNCTION resource.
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

[Register("OpenApplicationActionPartsViewController")]
public partial class OpenApplicationActionPartsViewController : WorkflowActionPartsBaseViewController
{
    // メモリ破壊を防ぐ保護コンストラクタ
    public OpenApplicationActionPartsViewController(NativeHandle handle) : base(handle)
    {
        Initialize();
    }
    [Export("initWithCoder:")]
    public OpenApplicationActionPartsViewController(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    // プログラム上で生成する場合のコンストラクタ
    public OpenApplicationActionPartsViewController() : base()
    {
        Initialize();
    }

    void Initialize()
    {
    }

    /// <summary>
    /// ビューモデルプロパティ
    /// </summary>
    public new OpenApplicationActionPartsViewModel ViewModel { get { return (OpenApplicationActionPartsViewModel)base.ViewModel; } }

    protected override string NotPreparedMessageLabelString
    {
        get
        {
            return ResStrings.WFL_SCAN_OPEN_APPLICATION_SETTING_GUIDE_FUNCTION;
        }
    }

    protected override void InitializeViews()
    {
        base.InitializeViews();
        // The handler stays attached until OnWindowClose removes it; while attached, the view
        // model's event holds a reference to this controller.
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        // PropertyChanged reports only later changes, so the current value is applied here once.
        UpdateHiddenStateRelatedToFileSaveSetting();
    }

    protected override void OnWindowClose()
    {
        base.OnWindowClose();
        // Detaches the handler added in InitializeViews so later view model changes no longer
        // reach this closed controller.
        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
    }

    /// <summary>
    /// The label is visible exactly while FileSaveSettingViewModel is null. For example, null shows
    /// it; once an instance is assigned, the label is hidden.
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
        // Other property names are ignored, so unrelated updates leave the label alone.
        if (e.PropertyName == nameof(ViewModel.FileSaveSettingViewModel))
        {
            UpdateHiddenStateRelatedToFileSaveSetting();
        }
    }
}
