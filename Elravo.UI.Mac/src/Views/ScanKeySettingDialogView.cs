/*
 * Root view class registered as "ScanKeySettingDialogView" for the key setting dialog nib. Its
 * Initialize hook is empty, so it behaves like ElravoViewBase.
 */
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views
{
    [Register ("ScanKeySettingDialogView")]
    public class ScanKeySettingDialogView : ElravoViewBase
    {
        public ScanKeySettingDialogView (NativeHandle handle) : base(handle)
        {
            Initialize ();
        }

        [Export ("initWithCoder:")]
        public ScanKeySettingDialogView (NSCoder coder) : base(coder)
        {
            Initialize ();
        }

        void Initialize ()
        {
        }
    }
}
