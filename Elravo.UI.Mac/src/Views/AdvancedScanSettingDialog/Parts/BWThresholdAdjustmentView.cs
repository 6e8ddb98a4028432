/*
 * Registers a plain NSView subclass under the BWThresholdAdjustmentView name so it can be created
 * from a native handle or unarchived from a coder; it holds no state.
 */
using Foundation;
using AppKit;
using ObjCRuntime;
using System.Runtime.CompilerServices;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    [Register ("BWThresholdAdjustmentView")]
    public class BWThresholdAdjustmentView : NSView
    {
        public BWThresholdAdjustmentView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public BWThresholdAdjustmentView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
