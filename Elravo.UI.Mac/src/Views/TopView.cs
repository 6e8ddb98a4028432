/*
 * A view class registered under its own name so that a nib can create it. Native-handle and coder
 * construction both pass through an Initialize hook, which is empty.
 */
using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register("TopView")]
    public class TopView : ElravoViewBase
    {
        public TopView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public TopView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
