/*
 * Root view of the privacy policy dialog, registered as PrivacyPolicyDialogView; both constructors
 * call the empty Initialize, so it behaves as ElravoViewBase.
 */
using Elravo.UI.Mac.Views.Base;
using ObjCRuntime;

using Foundation;

namespace Elravo.UI.Mac.Views
{
    [Register("PrivacyPolicyDialogView")]
    public class PrivacyPolicyDialogView : ElravoViewBase
    {
        public PrivacyPolicyDialogView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public PrivacyPolicyDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        private void Initialize()
        {
        }
    }
}
