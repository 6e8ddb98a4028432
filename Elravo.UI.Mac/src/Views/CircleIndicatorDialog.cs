using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Unlike the other dialog windows, this derives directly from NSWindow, not from
    /// ElravoWindowBase.
    /// </summary>
    [Register(nameof(CircleIndicatorDialog))]
    public class CircleIndicatorDialog : NSWindow
    {
        public CircleIndicatorDialog(ObjCRuntime.NativeHandle handle) : base(handle) { }
        [Export("initWithCoder:")]
        public CircleIndicatorDialog(NSCoder coder) : base(coder) { }
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }
}
