/*
 * Native NSView registered with the Objective-C runtime so the
 * SpecialScanModeConfiguredParameterView nib can instantiate it. Both constructors end in the
 * empty Initialize method.
 */
using ObjCRuntime; // NativeHandleを使うのに必要

using Foundation;
using AppKit;

namespace Elravo.UI.Mac.Views.WorkflowHandling;

/// <summary>
/// SpecialScanModeConfiguredParameterViewのユーザインターフェイスコンポーネント
/// </summary>
[Register("SpecialScanModeConfiguredParameterView")]
public partial class SpecialScanModeConfiguredParameterView : NSView
{
	// メモリ破壊を防ぐ保護コンストラクタ
	public SpecialScanModeConfiguredParameterView(NativeHandle handle) : base(handle)
	{
		Initialize();
	}
	[Export("initWithCoder:")]
	public SpecialScanModeConfiguredParameterView(NSCoder coder) : base(coder)
	{
		Initialize();
	}

	void Initialize()
	{
	}
}
