/*
 * Window controller that hosts a content view controller in the window named
 * ConfirmNonSeparationModeDialogWindow and exposes that window with its concrete type.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register(nameof(ConfirmNonSeparationModeDialogWindowController))]
    public class ConfirmNonSeparationModeDialogWindowController : ElravoWindowControllerBase
    {
        public ConfirmNonSeparationModeDialogWindowController(ObjCRuntime.NativeHandle handle) : base(handle) { }

        #region Constructors

        [Export("initWithCoder:")]
        public ConfirmNonSeparationModeDialogWindowController(NSCoder coder) : base(coder) { }
        /// <summary>
        /// Passes the window name, the content view controller and the title to the base class. The
        /// Window property's cast throws if the loaded window is of another type.
        /// </summary>
        public ConfirmNonSeparationModeDialogWindowController(ElravoViewControllerBase contentViewController, string title) : base("ConfirmNonSeparationModeDialogWindow", contentViewController, title) { }

        #endregion

        #region Overrides

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        #endregion

        #region Properties

        public new ConfirmNonSeparationModeDialogWindow Window => (ConfirmNonSeparationModeDialogWindow)base.Window;
        #endregion

    }
}
