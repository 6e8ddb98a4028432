using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register("PDFAOptionSettingView")]
    public partial class PDFAOptionSettingView : ElravoViewBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public PDFAOptionSettingView(NativeHandle handle) : base(handle)
        {
            // Both constructors call the same Initialize, so setup placed there applies to
            // native-wrapped and XIB-loaded instances alike.
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public PDFAOptionSettingView(NSCoder coder) : base(coder)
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
