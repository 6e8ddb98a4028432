using System;
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Can continue message dialog view service interface
    /// </summary>
    public interface ICanContinueMessageDialogViewService
    {
        /// <summary>
        /// Show the can continue message dialog Support Site button title
        /// </summary>
        /// <param name="listener">dialog listener</param>
        /// <param name="type">Dialog type</param>
        /// <param name="title">Title for dialog</param>
        /// <param name="message">Message for dialog</param>
        /// <param name="buttons">Button type for dialog</param>
        /// <param name="shouldShowSupportSiteButton">Flag to show Support Site button</param>
        /// <param name="url">URL link</param>
        /// <param name="canClose">Flag to allow closing dialog</param>
        /// <param name="formClosedAction">Action called when dialog click Cancel</param>
        void Show(ICanContinueMessageDialogListener listener, MessageDialogType type, string title, string message, List<MessageDialogButton> buttons, bool shouldShowSupportSiteButton = false, string url = "", bool canClose = false, Action formClosedAction = null);

        /// <summary>
        /// Dismiss Can continue message dialog
        /// </summary>
        void Dismiss();

        /// <summary>
        /// Can continue message dialog listener
        /// </summary>
        /// <returns>listener instance</returns>
        ICanContinueMessageDialogListener GetListener();
    }
}
