using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
    [Register ("ButtonRegistrationSettingAnnounceDialogController")]
    public class ButtonRegistrationSettingAnnounceDialogController : ElravoWindowControllerBase
    {
        ElravoViewControllerBase viewController;
        public ButtonRegistrationSettingAnnounceDialogController (NativeHandle handle) : base (handle)
        {
        }

        [Export ("initWithCoder:")]
        public ButtonRegistrationSettingAnnounceDialogController (NSCoder coder) : base (coder)
        {
        }

        /// <summary>
        /// Loads the nib without a content view controller or title.
        /// </summary>
        public ButtonRegistrationSettingAnnounceDialogController () : base("ButtonRegistrationSettingAnnounceDialog"){}

        /// <summary>
        /// Loads the same nib and hosts the given content view controller under the given title.
        /// </summary>
        public ButtonRegistrationSettingAnnounceDialogController (ElravoViewControllerBase viewController, string title)
            : base("ButtonRegistrationSettingAnnounceDialog", viewController, title) {}

        /// <summary>
        /// Called when a new window controller has loaded the nib file and set all of its connections.
        /// <para>
        /// You may override this method to be notified once the connections have been established, allowing
        /// you to perform additional initialization, for example, populate a table view with information
        /// or create new managed objects based on the content of the window.
        /// </para>
        /// </summary>
        public override void AwakeFromNib ()
        {
            base.AwakeFromNib ();
        }

		/// <summary>
		/// Strongly typed window accessor.
		/// </summary>
		public new ButtonRegistrationSettingAnnounceDialog Window
		{
			get
			{
				// The cast throws if the nib's window is not a
				// ButtonRegistrationSettingAnnounceDialog.
				return (ButtonRegistrationSettingAnnounceDialog)base.Window;
			}
		}
	}
}
