/*
 * Bare NSView registered as EdgeCutView for nib loading; its handle and coder constructors do
 * nothing beyond an empty Initialize.
 */
using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

[Register("EdgeCutView")]
public class EdgeCutView : AppKit.NSView
{
    #region Constructors

    public EdgeCutView(ObjCRuntime.NativeHandle handle) : base(handle)
    {
        this.Initialize();
    }

    [Export("initWithCoder:")]
    public EdgeCutView(NSCoder coder) : base(coder)
    {
        this.Initialize();
    }

    void Initialize()
    {
    }
    #endregion
}
