/*
 * Shows a modal message dialog whose view model gets the message type, title, text, buttons and
 * support-site link from Show. Show blocks until the window closes, so GetListener and Dismiss are
 * reached from the view model or other code running while it is open. Dismiss closes the stored
 * window once and clears the reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    public class CanContinueMessageDialogViewService : ICanContinueMessageDialogViewService
    {
        /// <summary>
        /// Replaced on every Show and kept after Dismiss, so GetListener still returns the last
        /// listener.
        /// </summary>
        ICanContinueMessageDialogListener listener;
        Window messageBox = null;
        public void Show(ICanContinueMessageDialogListener listener, MessageDialogType type, string title, string message, List<MessageDialogButton> buttons, bool shouldShowSupportSiteButton = false, string url = "", bool canClose = false, Action formClosedAction = null)
        {
            // Kept so the view model can reach the listener through GetListener while the dialog
            // is open.
            this.listener = listener;

            messageBox = CreateWindow();
            messageBox.DataContext = new CanContinueMessageDialogViewModel(this)
            {
                MessageType = type,
                Title = title,
                Message = message,
                Buttons = buttons,
                ShouldShowSupportSiteButton = shouldShowSupportSiteButton,
                Url = url
            };
            // Modal: returns only after Dismiss or the user closes the window.
            messageBox.ShowDialog();
        }

        Window CreateWindow()
        {
            // The owner is the single active window, or none if no window is active;
            // SingleOrDefault throws if more than one window is active.
            return new CanContiueMessageDialogView()
            {
                Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive),
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
        }

        public ICanContinueMessageDialogListener GetListener()
        {
            return listener;
        }

        public void Dismiss()
        {
            if (messageBox != null)
            {
                messageBox.Close();
                // Cleared so that a repeated Dismiss, or one made before Show, does nothing.
                messageBox = null;
            }
        }
    }
}
