/*
 * Controls the save-to-PC output step on the run-workflow screen and keeps its not-prepared guide
 * label in step with the view model. InitializeViews subscribes to PropertyChanged and applies the
 * current FileSaveSettingViewModel once; from then on, only changes to that property update the
 * label. OnWindowClose removes the subscription. The guide text is the
 * WFL_SCAN_SAVE_TO_PC_SETTING_GUIDE_FUNCTION resource.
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

[Register("SaveLocalActionPartsViewController")]
public partial class SaveLocalActionPartsViewController : WorkflowActionPartsBaseViewController
{
    // メモリ破壊を防ぐ保護コンストラクタ
    public SaveLocalActionPartsViewController(NativeHandle handle) : base(handle)
    {
        Initialize();
    }
    [Export("initWithCoder:")]
    public SaveLocalActionPartsViewController(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    // プログラム上で生成する場合のコンストラクタ
    public SaveLocalActionPartsViewController() : base()
    {
        Initialize();
    }

    void Initialize()
    {
    }

    /// <summary>
    /// ビューモデルプロパティ
    /// </summary>
    public new SaveLocalActionPartsViewModel ViewModel { get { return (SaveLocalActionPartsViewModel)base.ViewModel; } }

    protected override string NotPreparedMessageLabelString
    {
        get
        {
            return ResStrings.WFL_SCAN_SAVE_TO_PC_SETTING_GUIDE_FUNCTION;
        }
    }

    protected override void InitializeViews()
    {
        base.InitializeViews();
        // The subscription keeps this controller reachable from the view model's event until
        // OnWindowClose detaches it.
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        // Sets the initial state, because PropertyChanged fires only on later changes.
        UpdateHiddenStateRelatedToFileSaveSetting();

    }

    protected override void OnWindowClose()
    {
        base.OnWindowClose();
        // Without this removal, view model changes after the window closes would still call into
        // this controller.
        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
    }

    /// <summary>
    /// A null FileSaveSettingViewModel shows the label, and any non-null value hides it.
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
        // Only this property name triggers an update.
        if (e.PropertyName == nameof(ViewModel.FileSaveSettingViewModel))
        {
            UpdateHiddenStateRelatedToFileSaveSetting();
        }
    }
}
