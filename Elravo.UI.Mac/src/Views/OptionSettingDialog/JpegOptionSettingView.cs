using AppKit;

using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register("JpegOptionSettingView")]
    public partial class JpegOptionSettingView : NSView
    {
        #region Constructors

        // Called when created from unmanaged code
        public JpegOptionSettingView(NativeHandle handle) : base(handle)
        {
            // Both constructors call the same Initialize, so setup placed there runs whether the
            // view is wrapped from native code or loaded from a XIB.
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public JpegOptionSettingView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        #endregion
    }
}
