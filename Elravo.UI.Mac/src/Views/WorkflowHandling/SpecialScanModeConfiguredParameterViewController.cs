/*
 * Loads the SpecialScanModeConfiguredParameterView nib and shows a caller-supplied setting name in
 * its label. SettingName must be assigned before the view loads, because ViewDidLoad reads it only
 * once.
 */
using ObjCRuntime; // NativeHandleを使うのに必要

using Foundation;
using AppKit;

namespace Elravo.UI.Mac.Views.WorkflowHandling;

/// <summary>
/// SpecialScanModeConfiguredParameterViewのビューコントローラ
/// </summary>
[Register("SpecialScanModeConfiguredParameterViewController")]
public partial class SpecialScanModeConfiguredParameterViewController : NSViewController
{
	// メモリ破壊を防ぐ保護コンストラクタ
	public SpecialScanModeConfiguredParameterViewController(NativeHandle handle) : base(handle)
	{
		Initialize();
	}
	[Export("initWithCoder:")]
	public SpecialScanModeConfiguredParameterViewController(NSCoder coder) : base(coder)
	{
		Initialize();
    }

    // プログラム上で生成する場合のコンストラクタ
    public SpecialScanModeConfiguredParameterViewController() : base("SpecialScanModeConfiguredParameterView", NSBundle.MainBundle)
    {
        Initialize();
    }

    void Initialize()
    {
    }

    /// <summary>
    /// ビュー
    /// </summary>
    public new SpecialScanModeConfiguredParameterView View { get { return (SpecialScanModeConfiguredParameterView)base.View; } }

    /// <summary>
    /// Changing this after the view has loaded does not update the label.
    /// </summary>
    public string SettingName { get; set; }

    public override void ViewDidLoad()
    {
        base.ViewDidLoad();

        // A null name leaves the label with the text the nib gave it.
        if (SettingName != null)
        {
            SettingNameLabel.StringValue = SettingName;
        }
    }
}
