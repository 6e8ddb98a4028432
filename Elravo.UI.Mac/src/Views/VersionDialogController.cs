/*
 * Window controller for the version dialog. The two-argument constructor loads the window named
 * VersionDialog, hosts the given content controller and sets the title.
 */
using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;
namespace Elravo.UI.Mac.Views
{
    [Register("VersionDialogController")]
    public class VersionDialogController : ElravoWindowControllerBase
    {
        public VersionDialogController(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public VersionDialogController(NSCoder coder) : base(coder)
        {
        }

        public VersionDialogController(ElravoViewControllerBase contentViewController, string title)
            : base("VersionDialog", contentViewController, title)
        {

        }

        /// <summary>
        /// A hard cast, so it throws InvalidCastException if the loaded window is not a
        /// VersionDialog.
        /// </summary>
        new public VersionDialog Window
        {
            get { return (VersionDialog)base.Window; }
        }
    }
}
