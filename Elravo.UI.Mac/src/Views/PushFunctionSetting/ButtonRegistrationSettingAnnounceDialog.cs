using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
    /// <summary>
    /// Window class loaded from the ButtonRegistrationSettingAnnounceDialog nib. It adds nothing to
    /// ElravoWindowBase.
    /// </summary>
    [Register ("ButtonRegistrationSettingAnnounceDialog")]
    public class ButtonRegistrationSettingAnnounceDialog : ElravoWindowBase
    {
        public ButtonRegistrationSettingAnnounceDialog (NativeHandle handle) : base (handle)
        {
        }

        [Export ("initWithCoder:")]
        public ButtonRegistrationSettingAnnounceDialog (NSCoder coder) : base (coder)
        {
        }

		/// <summary>
		/// Override this method to add an element to the window.
		/// </summary>
        public override void AwakeFromNib ()
        {
            base.AwakeFromNib ();
		}
	}
}
