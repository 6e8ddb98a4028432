/*
 * Native NSView registered under the name WorkflowActionPartsBaseView so a nib can instantiate it.
 * Construction from a native handle and from a coder both end in the empty Initialize method.
 */
using AppKit;
using ObjCRuntime; // NativeHandleを使うのに必要
using Foundation;

namespace Elravo.UI.Mac.Views.WorkflowHandling;

/// <summary>
/// WorkflowActionPartsBaseViewのユーザインターフェイスコンポーネント
/// </summary>
[Register("WorkflowActionPartsBaseView")]
public partial class WorkflowActionPartsBaseView : NSView
{
    // メモリ破壊を防ぐ保護コンストラクタ
    public WorkflowActionPartsBaseView(NativeHandle handle) : base(handle)
    {
        Initialize();
    }
    [Export("initWithCoder:")]
    public WorkflowActionPartsBaseView(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    void Initialize()
    {
    }
}
