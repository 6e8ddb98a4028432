using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Window for the detail-setting dialog. The constructors only forward to ElravoWindowBase for
    /// nib loading.
    /// </summary>
    [Register("DetailSettingDialog")]
    public class DetailSettingDialog : ElravoWindowBase
    {
        #region Constructors

        public DetailSettingDialog(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public DetailSettingDialog(NSCoder coder) : base(coder)
        {
        }

        #endregion

        #region ElravoWindowBase のオーバーライド

        /// <summary>
        /// Adds nothing to the base wake-up.
        /// </summary>
        public override void AwakeFromNib() => base.AwakeFromNib();

        #endregion
    }
}
