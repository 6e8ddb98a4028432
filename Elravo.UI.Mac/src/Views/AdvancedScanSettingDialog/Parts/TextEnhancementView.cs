/*
 * An NSView registered under the name TextEnhancementView so nibs and the Objective-C runtime can
 * create it; both constructors run an empty Initialize.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

[Register("TextEnhancementView")]
public class TextEnhancementView : NSView
{
    public TextEnhancementView(NativeHandle handle) : base(handle)
    {
        Initialize();
    }

    [Export("initWithCoder:")]
    public TextEnhancementView(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    void Initialize()
    {
    }
}
