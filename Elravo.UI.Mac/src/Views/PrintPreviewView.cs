/*
 * Registers a view under the Objective-C name PrintPreviewView so it can be created from a native
 * handle or a coder; its shared Initialize step does nothing.
 */
using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register("PrintPreviewView")]
    public class PrintPreviewView : ElravoViewBase
    {
        public PrintPreviewView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public PrintPreviewView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
