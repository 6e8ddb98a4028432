/*
 * Native view class for the run-workflow screen, registered with the Objective-C runtime so a nib
 * can create it. Both constructors end in the empty Initialize method.
 */
using ObjCRuntime; // NativeHandleを使うのに必要
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.WorkflowHandling;

/// <summary>
/// RunWorkflowViewのユーザインターフェイスコンポーネント
/// </summary>
[Register("RunWorkflowView")]
public partial class RunWorkflowView : ElravoViewBase
{
    // メモリ破壊を防ぐ保護コンストラクタ
    public RunWorkflowView(NativeHandle handle) : base(handle)
    {
        Initialize();
    }
    [Export("initWithCoder:")]
    public RunWorkflowView(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    void Initialize()
    {
    }
}
