/*
 * Registers a native view class named EmailActionSettingView on the project's view base; both
 * constructors run an empty Initialize. One takes an existing native handle and one is used when
 * decoding from a nib.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
    [Register ("EmailActionSettingView")]
    public partial class EmailActionSettingView : ElravoViewBase
    {
        public EmailActionSettingView (NativeHandle handle) : base (handle)
        {
            this.Initialize ();
        }

        [Export ("initWithCoder:")]
        public EmailActionSettingView (NSCoder coder) : base (coder)
        {
            this.Initialize ();
        }

        private void Initialize ()
        {
        }
    }
}
