/*
 * Window class for the ConfirmNonSeparationMode dialog, registered under its class name so the
 * runtime can create it from a handle or a coder. AwakeFromNib only calls the base.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register(nameof(ConfirmNonSeparationModeDialogWindow))]
    public class ConfirmNonSeparationModeDialogWindow : ElravoWindowBase
    {
        public ConfirmNonSeparationModeDialogWindow(ObjCRuntime.NativeHandle handle) : base(handle) { }

        #region Constructors

        [Export("initWithCoder:")]
        public ConfirmNonSeparationModeDialogWindow(NSCoder coder) : base(coder) { }
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        #endregion
    }
}
