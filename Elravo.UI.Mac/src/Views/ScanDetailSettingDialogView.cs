/*
 * Root view class registered as "ScanDetailSettingDialogView" for the detail setting dialog nib.
 * Its Initialize hook is empty, so it behaves like ElravoViewBase.
 */
using Elravo.UI.Mac.Views.Base;
using Foundation;
using ObjCRuntime;


namespace Elravo.UI.Mac.Views
{
    [Register ("ScanDetailSettingDialogView")]
    public class ScanDetailSettingDialogView : ElravoViewBase
    {
        public ScanDetailSettingDialogView (NativeHandle handle) : base(handle)
        {
            Initialize ();
        }

        [Export ("initWithCoder:")]
        public ScanDetailSettingDialogView (NSCoder coder) : base(coder)
        {
            Initialize ();
        }

        void Initialize ()
        {
        }
    }
}
