/*
 * Shows a modal message dialog built from the Show arguments and keeps the listener and open
 * window in fields between calls. Show stores the listener, builds the window, attaches a
 * MessageDialogViewModel that receives this service and then blocks in ShowDialog. While it
 * blocks, the view model can reach back through GetListener and Dismiss; closing the window lets
 * Show return.
 */
using Elravo.UI.Core.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System;
using Elravo.UI.Wpf.Views;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Wpf.Services
{
    public class MessageDialogService : IMessageDialogService
    {
        private IMessageDialogListener listener;
        /// <summary>
        /// Holds the window opened by the latest Show; null before any Show and again after
        /// Dismiss.
        /// </summary>
        private Window messageBox;

        public void Show(
            IMessageDialogListener listener,
            MessageDialogType type,
            string title,
            string message,
            List<MessageDialogButton> buttons,
            bool shouldShowSupportSiteButton = false,
            string url = "",
            Action dialogClosedAciton = null,
            bool shouldShowOpenButton = false,
            string openButtonTitle = "",
            Action openCommandAction = null,
            bool isShowCenterScreen = false,
            bool shouldShowWindowCloseButton = true
        )
        {
            // The listener is stored before ShowDialog blocks, so the view model can read it
            // through GetListener while the dialog is open.
            this.listener = listener;
            this.messageBox = this.CreateWindow();
            // The view model is given this service so that its buttons can call GetListener and
            // Dismiss.
            this.messageBox.DataContext = new MessageDialogViewModel(this)
            {
                MessageType = type,
                Title = title,
                Message = message,
                Buttons = buttons,
                ShouldShowSupportSiteButton = shouldShowSupportSiteButton,
                Url = url,
                DialogClosedAction = dialogClosedAciton,
            };
            // If Show is called again while this dialog is open, both fields are overwritten, and
            // Dismiss then closes only the newer window.
            this.messageBox.ShowDialog();
        }

        /// <summary>
        /// With no active window the Owner is null, and if more than one window reports IsActive,
        /// SingleOrDefault throws InvalidOperationException.
        /// </summary>
        private Window CreateWindow()
        {
            // The currently active window owns the dialog, so the dialog centers on it.
            return new MessageDialogView
            {
                Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive),
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
        }

        public IMessageDialogListener GetListener()
        {
            return listener;
        }

        public void Dismiss()
        {
            // Clearing the field makes a second Dismiss a no-op.
            if (this.messageBox != null)
            {
                this.messageBox.Close();
                this.messageBox = null;
            }
        }
    }
}
