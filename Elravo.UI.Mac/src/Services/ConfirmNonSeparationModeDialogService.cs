/*
 * Shows the dialog that confirms non-separation mode after hiding other windows, and keeps the
 * listener so GetListener can return it. The listener goes both to the new view model and into the
 * field, and each Show replaces it. Nothing here marshals onto the main thread, so Show runs its
 * AppKit calls on the caller's thread.
 */
using AppKit;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Services
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    public class ConfirmNonSeparationModeDialogService : ElravoDialogServiceBase, IConfirmNonSeparationModeDialogService
    {
        private IConfirmNonSeparationModeDialogListener confirmNonSeparationModeDialogListener;

        public IConfirmNonSeparationModeDialogListener GetListener()
        {
            return confirmNonSeparationModeDialogListener;
        }
        public void Show(IConfirmNonSeparationModeDialogListener listener)
        {
            // The listener is stored before the window exists, so GetListener already returns it
            // while the dialog is open.
            this.confirmNonSeparationModeDialogListener = listener;

            var viewController = ViewUtil.CreateViewController<ConfirmNonSeparationModeDialogViewModel, ConfirmNonSeparationModeDialogViewController>();
            // The view model gets both this service and the listener.
            viewController.ViewModel = new ConfirmNonSeparationModeDialogViewModel(this, listener);
            var window = new ConfirmNonSeparationModeDialogWindowController(viewController, Resources.APP_APPLICATION_NAME);

            // Hides every window but the main window and ElravoWindowBase windows before showing;
            // the hidden windows stay open.
            NSApplication.SharedApplication.EnumerateWindows(NSWindowListOptions.OrderedFrontToBack, (NSWindow w, ref bool stop) =>
            {
                if (w is not MainWindow && w is not ElravoWindowBase)
                    w.OrderOut(w);
            });

            Show(window.Window);
        }
    }
}
