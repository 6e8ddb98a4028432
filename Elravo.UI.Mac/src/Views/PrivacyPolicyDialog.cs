/*
 * Window class for the privacy policy dialog, registered with the Objective-C runtime as
 * PrivacyPolicyDialog; it adds no state and only forwards its two constructors and AwakeFromNib to
 * ElravoWindowBase.
 */
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views
{
    [Register("PrivacyPolicyDialog")]
    public class PrivacyPolicyDialog : ElravoWindowBase
    {
        #region Constructor
        public PrivacyPolicyDialog(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public PrivacyPolicyDialog(NSCoder coder) : base(coder)
        {
        }
        #endregion

        #region Event
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
        #endregion
    }
}
