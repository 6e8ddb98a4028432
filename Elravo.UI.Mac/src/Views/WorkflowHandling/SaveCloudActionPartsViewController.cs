/*
 * Controls the cloud-save output step on the run-workflow screen and keeps its not-prepared guide
 * label in step with the view model. After the base views are built, it listens to PropertyChanged
 * and applies the current FileSaveSettingViewModel once. OnWindowClose detaches the listener
 * again. The guide text is the WFL_SCAN_TO_CLOUD_SETTING_GUIDE_FUNCTION resource.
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

[Register("SaveCloudActionPartsViewController")]
public partial class SaveCloudActionPartsViewController : WorkflowActionPartsBaseViewController
{
    // メモリ破壊を防ぐ保護コンストラクタ
    public SaveCloudActionPartsViewController(NativeHandle handle) : base(handle)
    {
        Initialize();
    }
    [Export("initWithCoder:")]
    public SaveCloudActionPartsViewController(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    // プログラム上で生成する場合のコンストラクタ
    public SaveCloudActionPartsViewController() : base()
    {
        Initialize();
    }

    void Initialize()
    {
    }

    /// <summary>
    /// ビューモデルプロパティ
    /// </summary>
    public new SaveCloudActionPartsViewModel ViewModel { get { return (SaveCloudActionPartsViewModel)base.ViewModel; } }

    protected override string NotPreparedMessageLabelString
    {
        get
        {
            return ResStrings.WFL_SCAN_TO_CLOUD_SETTING_GUIDE_FUNCTION;
        }
    }

    protected override void InitializeViews()
    {
        base.InitializeViews();
        // While subscribed, the view model's event references this controller, so the handler must
        // be removed in OnWindowClose.
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        // Applies the current value, since PropertyChanged reports only later changes.
        UpdateHiddenStateRelatedToFileSaveSetting();
    }

    protected override void OnWindowClose()
    {
        base.OnWindowClose();
        // Removes the handler added in InitializeViews, so later view model changes stop reaching
        // this closed controller.
        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
    }

    /// <summary>
    /// The label is visible exactly while FileSaveSettingViewModel is null; assigning any instance
    /// hides it.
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
        // Every other property name is ignored.
        if (e.PropertyName == nameof(ViewModel.FileSaveSettingViewModel))
        {
            UpdateHiddenStateRelatedToFileSaveSetting();
        }
    }
}
