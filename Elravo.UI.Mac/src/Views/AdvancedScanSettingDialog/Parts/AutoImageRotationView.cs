/*
 * Registers the auto-image-rotation root view, an ElravoViewBase subclass, for creation from a
 * native handle or a coder; its checkbox outlet comes from the designer part.
 */
using AppKit;

using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    [Foundation.Register ("AutoImageRotationView")]
    public partial class AutoImageRotationView : ElravoViewBase
    {

        public AutoImageRotationView(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Foundation.Export("initWithCoder:")]
        public AutoImageRotationView(Foundation.NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }

    }
}
