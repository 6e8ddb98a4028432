using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Window for the privacy policy dialog. The constructors only forward to ElravoWindowBase for
    /// nib loading.
    /// </summary>
    [Register("EULADialog")]
    public class EULADialog : ElravoWindowBase
    {
        #region Constructors

        public EULADialog(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public EULADialog(NSCoder coder) : base(coder)
        {
        }

        #endregion

        #region ElravoWindowBase のオーバーライド

        public override void AwakeFromNib() => base.AwakeFromNib();

        #endregion
    }
}
