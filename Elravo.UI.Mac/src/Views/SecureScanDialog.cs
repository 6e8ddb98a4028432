/*
 * Registers the NSWindow subclass used as the secure scan dialog's window, adding nothing beyond
 * the base constructors and the nib wake-up.
 */
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views;

[Register(nameof(SecureScanDialog))]
public class SecureScanDialog : AppKit.NSWindow
{
    public SecureScanDialog(NativeHandle handle) : base(handle)
    {
    }

    [Export("initWithCoder:")]
    public SecureScanDialog(NSCoder coder) : base(coder)
    {
    }

    public override void AwakeFromNib()
    {
        base.AwakeFromNib();
    }
}
