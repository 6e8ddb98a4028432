/*
 * Shows a message dialog after hiding other windows, with its type, title, message, buttons and
 * optional support-site link set on a new view model. The listener passed to Show is stored so
 * that GetListener can hand it back later, and each Show replaces it. Nothing here marshals onto
 * the main thread, so the AppKit calls run on the caller's thread.
 */
using System.Collections.Generic;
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

    public class CanContinueMessageDialogViewService : ElravoDialogServiceBase, ICanContinueMessageDialogViewService
    {
        private ICanContinueMessageDialogListener listener;

        public void Show(ICanContinueMessageDialogListener listener, MessageDialogType type, string title, string message, List<MessageDialogButton> buttons, bool shouldShowSupportSiteButton = false, string url = "", bool canClose = false, System.Action formClosedAction = null)
        {
            // The listener is stored before the window is built, so GetListener already returns it
            // once the dialog is on screen.
            this.listener = listener;

            var viewController = ViewUtil.CreateViewController<CanContinueMessageDialogViewModel, CanContinueMessageDialogViewController>();
            // Url is passed as given; its default is an empty string, not null.
            viewController.ViewModel = new CanContinueMessageDialogViewModel(this)
            {
                MessageType = type,
                Title = title,
                Message = message,
                Buttons = buttons,
                ShouldShowSupportSiteButton = shouldShowSupportSiteButton,
                Url = url
            };

            var window = new CanContinueMessageDialogController(viewController, Resources.APP_APPLICATION_NAME);

            // Before the prompt opens, every window except the main window and ElravoWindowBase
            // windows is hidden. They are ordered out, not closed.
            NSApplication.SharedApplication.EnumerateWindows(NSWindowListOptions.OrderedFrontToBack, (NSWindow w, ref bool stop) => {
                if (w is not MainWindow && w is not ElravoWindowBase)
                    w.OrderOut(w);
            });

            // Runs after the window enumeration, so the new dialog is not among the windows hidden
            // above.
            Show(window.Window);
        }

        public ICanContinueMessageDialogListener GetListener()
        {
            return listener;
        }
    }
}
