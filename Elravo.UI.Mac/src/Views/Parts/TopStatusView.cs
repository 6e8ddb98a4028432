/*
 * Registers TopStatusView with the Objective-C runtime so nibs and storyboards can create it. Both
 * constructors call an empty Initialize and add nothing to ElravoViewBase.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("TopStatusView")]
    public class TopStatusView : ElravoViewBase
    {
        public TopStatusView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public TopStatusView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
