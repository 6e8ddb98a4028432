/*
 * Registers a plain NSView subclass under the AutoDiscardBlankView name so it can be created from
 * a native handle or unarchived from a coder; it holds no state.
 */
using AppKit;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    [Foundation.Register ("AutoDiscardBlankView")]
    public class AutoDiscardBlankView : AppKit.NSView
    {
        public AutoDiscardBlankView(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Foundation.Export("initWithCoder:")]
        public AutoDiscardBlankView(Foundation.NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
