using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Parts;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Views.PushScanSettingDialog
{
    [Register("PushScanSettingDialogController")]
    public class PushScanSettingDialogController : ElravoWindowControllerBase
    {
        public PushScanSettingDialogController(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public PushScanSettingDialogController(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// Loads the PushScanSettingDialog nib and hosts the given content view controller under
        /// the given title.
        /// </summary>
        public PushScanSettingDialogController(ElravoViewControllerBase contentViewController, string title) :
            base("PushScanSettingDialog", contentViewController, title)
        {

        }

        /// <summary>
        /// Called when a new window controller has loaded the nib file and set all of its connections.
        /// <para>
        /// You may override this method to be notified once the connections have been established, allowing
        /// you to perform additional initialization, for example, populate a table view with information
        /// or create new managed objects based on the content of the window.
        /// </para>
        /// </summary>
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        /// <summary>
        /// Strongly typed window accessor.
        /// </summary>
        public new PushScanSettingDialog Window
        {
            // The cast throws if the nib's window is not a PushScanSettingDialog.
            get { return (PushScanSettingDialog)base.Window; }
        }
    }
}
