using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Window for the licence dialog. The constructors only forward to ElravoWindowBase for nib
    /// loading.
    /// </summary>
    [Register("LicenseDialog")]
    public class LicenseDialog : ElravoWindowBase
    {
        #region Constructors

        public LicenseDialog(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public LicenseDialog(NSCoder coder) : base(coder)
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
