/*
 * View class for the ConfirmNonSeparationMode dialog, registered under its class name so nib
 * loading can create it through either constructor. Initialize is empty.
 */
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register(nameof(ConfirmNonSeparationModeDialogView))]
    public class ConfirmNonSeparationModeDialogView : ElravoViewBase
    {
        public ConfirmNonSeparationModeDialogView(ObjCRuntime.NativeHandle handle) : base(handle) 
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ConfirmNonSeparationModeDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        private void Initialize()
        {

        }
    }
}
