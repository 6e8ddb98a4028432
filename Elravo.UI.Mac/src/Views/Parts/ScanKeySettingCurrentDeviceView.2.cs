/*
 * Native view class for the current-device panel. It is registered under its class name so a nib
 * can create it, and both constructors call an empty Initialize hook.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register( "ScanKeySettingCurrentDeviceView" )]
    public class ScanKeySettingCurrentDeviceView : ElravoViewBase
    {
        public ScanKeySettingCurrentDeviceView( NativeHandle handle ) : base( handle )
        {
            Initialize();
        }

        [Export( "initWithCoder:" )]
        public ScanKeySettingCurrentDeviceView( NSCoder coder ) : base( coder )
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
