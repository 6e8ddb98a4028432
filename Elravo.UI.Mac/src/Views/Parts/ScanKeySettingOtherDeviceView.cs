/*
 * Native view class for the other-device panel. It is registered under its class name so nib
 * loading can create it, and both constructors call an empty Initialize hook.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register( "ScanKeySettingOtherDeviceView" )]
    public class ScanKeySettingOtherDeviceView : ElravoViewBase
    {
        public ScanKeySettingOtherDeviceView( NativeHandle handle ) : base( handle )
        {
            Initialize();
        }

        [Export( "initWithCoder:" )]
        public ScanKeySettingOtherDeviceView( NSCoder coder ) : base( coder )
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
