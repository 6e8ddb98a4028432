using System.CodeDom.Compiler;
using System.Linq;
using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register("OptionSettingDialogController")]
    public partial class OptionSettingDialogController : ElravoWindowControllerBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public OptionSettingDialogController(NativeHandle handle) : base(handle)
        {
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public OptionSettingDialogController(NSCoder coder) : base(coder)
        {
        }

        public OptionSettingDialogController(ElravoViewControllerBase contentViewController, string title) : base("OptionSettingDialog", contentViewController, title)
        {
        }

        #endregion
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        public new OptionSettingDialog Window => (OptionSettingDialog)base.Window;
    }
}
