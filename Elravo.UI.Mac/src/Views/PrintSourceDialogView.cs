/*
 * Root view of the print source dialog's content, registered as PrintSourceDialogView; both
 * constructors call the empty Initialize, so its behaviour is that of ElravoViewBase.
 */
using Elravo.UI.Mac.Views.Base;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Resources.PCL.OEM.Controls;

using Foundation;

namespace Elravo.UI.Mac.Views
{
    [Register("PrintSourceDialogView")]
    public class PrintSourceDialogView : ElravoViewBase
    {
        public PrintSourceDialogView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public PrintSourceDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        private void Initialize()
        {
        }
    }
}
