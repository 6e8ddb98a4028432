/*
 * A plain view class that is registered with the Objective-C runtime under its class name so that
 * a nib can create it. Both constructors call an Initialize hook, which is empty.
 */
using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register("ButtonBackgroundView")]
    public class ButtonBackgroundView : ElravoViewBase
    {
        public ButtonBackgroundView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ButtonBackgroundView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
