/*
 * Builds and shows the app's message dialog. Show stores the caller's listener and copies the
 * arguments into a new MessageDialogViewModel that receives this service. It then wraps the view
 * controller in a window titled with the application name, hides the other windows and opens the
 * dialog. GetListener returns the listener stored by the latest Show call.
 */
using System;
using System.Collections.Generic;

using AppKit;

using Foundation;

using ObjCRuntime;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Services;

using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

public class MessageDialogService : ElravoDialogServiceBase, IMessageDialogService
{
    /// <summary>
    /// Overwritten by each Show call, so only the most recent dialog's listener is kept.
    /// </summary>
    private IMessageDialogListener listener;

    public void Show(IMessageDialogListener listener, MessageDialogType type, string title, string message, List<MessageDialogButton> buttons, bool shouldShowSupportSiteButton = false, string url = "", Action dialogClosedAciton = null, bool shouldShowOpenButton = false, string openButtonTitle = "", Action openCommandAction = null, bool isShowCenterScreen = false, bool shouldShowWindowCloseButton = true)
    {
        this.listener = listener;

        var viewController = ViewUtil.CreateViewController<MessageDialogViewModel, MessageDialogViewController>();
        viewController.ViewModel = new MessageDialogViewModel(this)
        {
            MessageType = type,
            Title = title,
            Message = message,
            Buttons = buttons,
            ShouldShowSupportSiteButton = shouldShowSupportSiteButton,
            Url = url,
            DialogClosedAction = dialogClosedAciton,
            ShouldShowOpenButton = shouldShowOpenButton,
            OpenButtonTitle = openButtonTitle,
            OpenCommandAction = openCommandAction,
            ShouldShowWindowCloseButton = shouldShowWindowCloseButton
        };

        var window = new MessageDialogController(viewController, Resources.APP_APPLICATION_NAME);

        // Before the dialog opens, every window other than MainWindow and ElravoWindowBase windows
        // is hidden with OrderOut, not closed.
        NSApplication.SharedApplication.EnumerateWindows(NSWindowListOptions.OrderedFrontToBack, (NSWindow w, ref bool stop) =>
        {
            // The hidden window objects stay alive and can be brought back later by ordering them
            // front.
            if (!(w is Views.MainWindow) && !(w is ElravoWindowBase))
            {
                w.OrderOut(w);
            }
        });

        Show(window.Window, true);
    }

    public IMessageDialogListener GetListener()
    {
        return listener;
    }
}
