/*
 * Empty NSView subclass registered as EdgeEnhancementView so a nib can create it; its native
 * constructors call an Initialize that does nothing.
 */
using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

[Register("EdgeEnhancementView")]
public class EdgeEnhancementView : AppKit.NSView
{
    #region Constructors

    public EdgeEnhancementView(ObjCRuntime.NativeHandle handle) : base(handle)
    {
        this.Initialize();
    }

    [Export("initWithCoder:")]
    public EdgeEnhancementView(NSCoder coder) : base(coder)
    {
        this.Initialize();
    }

    void Initialize()
    {
    }
    #endregion
}
