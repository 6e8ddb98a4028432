/*
 * Native view class for the panel shown when no push-scan device exists. It is registered under
 * its class name so nib loading can create it, and Initialize is an empty hook.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register( "ScanKeySettingEmptyView" )]
    public class ScanKeySettingEmptyView : ElravoViewBase
    {
        public ScanKeySettingEmptyView( NativeHandle handle ) : base( handle )
        {
            Initialize();
        }

        [Export( "initWithCoder:" )]
        public ScanKeySettingEmptyView( NSCoder coder ) : base( coder )
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
