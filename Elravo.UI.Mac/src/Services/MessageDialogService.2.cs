using System.Collections.Generic;
using AppKit;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Utils;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Message dialog service.
    /// </summary>
    public class MessageDialogService : ElravoDialogServiceBase, IMessageDialogService
    {
        /// <summary>
        /// The listener.
        /// </summary>
        private IMessageDialogListener listener;

        /// <summary>
        /// Show the specified title, message and buttons.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="message">Message.</param>
        /// <param name="buttons">Buttons.</param>
        public void Show(IMessageDialogListener listener, MessageDialogType type, string title, string message, List<MessageDialogButton> buttons)
        {
            this.listener = listener;
            var controller = ViewUtil.CreateViewController<MessageDialogViewModel, MessageDialogViewController>();

            controller.ViewModel = new MessageDialogViewModel(this)
            {
                MessageType = type,
                Title = title,
                Message = message,
                Buttons = buttons
            };

            var dialog = new MessageDialogController(controller, Strings.APP_APPLICATION_NAME);

            // Hides every other window that is not the main window or a ElravoWindowBase, so the
            // message dialog is the only one left on screen.
            foreach (var window in NSApplication.SharedApplication.Windows)
            {
                if (!(window is MainWindow) && !(window is Views.Base.ElravoWindowBase))
                {
                    window.OrderOut(window);
                }
            }

            base.Show(dialog.Window, true);
        }

        /// <summary>
        /// Gets the listener.
        /// </summary>
        /// <returns>The listener.</returns>
        public IMessageDialogListener GetListener()
        {
            return this.listener;
        }
    }
}
