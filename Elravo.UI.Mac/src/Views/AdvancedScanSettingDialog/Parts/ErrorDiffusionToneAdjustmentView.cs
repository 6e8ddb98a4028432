/*
 * Partial NSView whose designer half declares no outlets; its handle constructor and its coder
 * constructor, which is used when loading from a nib, both run an empty Initialize.
 */
using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

public partial class ErrorDiffusionToneAdjustmentView : AppKit.NSView
{
    #region Constructors

    public ErrorDiffusionToneAdjustmentView(ObjCRuntime.NativeHandle handle) : base(handle)
    {
        this.Initialize();
    }

    [Export("initWithCoder:")]
    public ErrorDiffusionToneAdjustmentView(NSCoder coder) : base(coder)
    {
        this.Initialize();
    }

    void Initialize()
    {
    }
    #endregion
}
