/*
 * Window controller that loads the "LicenseDialog" nib, with a given content view controller and
 * title, through ElravoWindowControllerBase, and exposes the window as a LicenseDialog.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register("LicenseDialogController")]
    public class LicenseDialogController : ElravoWindowControllerBase
    {
        #region Constructors

        public LicenseDialogController(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public LicenseDialogController(NSCoder coder) : base(coder)
        {
        }

        public LicenseDialogController(ElravoViewControllerBase contentViewController, string title)
            : base("LicenseDialog", contentViewController, title)
        {
        }

        #endregion

        #region Properties

        public new LicenseDialog Window
        {
            get
            {
                // Throws on the cast if the nib's window is not a LicenseDialog.
                return (LicenseDialog)base.Window;
            }
        }

        #endregion
    }
}
