using Foundation;
using AppKit;
using CoreGraphics;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Root view of the licence dialog content. All of its behaviour comes from ElravoViewBase.
    /// </summary>
    [Register("LicenseDialogView")]
    public class LicenseDialogView : ElravoViewBase
    {
        public LicenseDialogView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public LicenseDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
