/*
 * Hosts the scan input step shown on the run-workflow screen. It only narrows ViewModel to
 * ScanActionPartsViewModel and supplies an empty not-prepared message; unlike the output-step
 * controllers in this folder, it does not subscribe to view model changes.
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

[Register("ScanActionPartsViewController")]
public partial class ScanActionPartsViewController : WorkflowActionPartsBaseViewController
{
    // メモリ破壊を防ぐ保護コンストラクタ
    public ScanActionPartsViewController(NativeHandle handle) : base(handle)
    {
        Initialize();
    }
    [Export("initWithCoder:")]
    public ScanActionPartsViewController(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    // プログラム上で生成する場合のコンストラクタ
    public ScanActionPartsViewController() : base()
    {
        Initialize();
    }

    void Initialize()
    {
    }

    /// <summary>
    /// ビューモデルプロパティ
    /// </summary>
    public new ScanActionPartsViewModel ViewModel { get { return (ScanActionPartsViewModel)base.ViewModel; } }

    /// <summary>
    /// Returns an empty string, so the base class gets no guide text for the scan step.
    /// </summary>
    protected override string NotPreparedMessageLabelString { get { return string.Empty; } }
}
