using System.CodeDom.Compiler;
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register("OptionSettingDialogView")]
    public partial class OptionSettingDialogView : ElravoViewBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public OptionSettingDialogView(NativeHandle handle) : base(handle)
        {
            // Both constructors call the same Initialize, so setup placed there runs whichever way
            // the view is created.
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public OptionSettingDialogView(NSCoder coder) : base(coder)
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
