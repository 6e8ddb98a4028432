using System.Linq;
using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register("OptionSettingDialog")]
    public partial class OptionSettingDialog : ElravoWindowBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public OptionSettingDialog(NativeHandle handle) : base(handle)
        {
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public OptionSettingDialog(NSCoder coder) : base(coder)
        {
        }
        #endregion


        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }
}
