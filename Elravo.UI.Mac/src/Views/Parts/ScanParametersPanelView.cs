/*
 * Registers ScanParametersPanelView with the Objective-C runtime as an ElravoViewBase subclass
 * creatable from a native handle or unarchived from a nib via initWithCoder:.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
    [Foundation.Register("ScanParametersPanelView")]
    public class ScanParametersPanelView : ElravoViewBase
    {
        public ScanParametersPanelView(NativeHandle handle) : base(handle) => Initialize();

        [Export("initWithCoder:")]
        public ScanParametersPanelView(NSCoder coder) : base(coder) => Initialize();

        void Initialize()
        {
        }
    }
}
