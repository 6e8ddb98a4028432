/*
 * Shows a message dialog that reports button choices to an IMessageDialogListener; it can also
 * return that listener and dismiss the dialog.
 */
using System;
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
	public interface IMessageDialogService
	{
		/// <summary>
		/// Only the listener, type, title, message and buttons are required. The window close
		/// button shows by default, and every other extra is off unless the caller asks for it.
		/// </summary>
		void Show(IMessageDialogListener listener, MessageDialogType type, string title, string message, List<MessageDialogButton> buttons, bool shouldShowSupportSiteButton = false, string url = "", Action dialogClosedAciton = null, bool shouldShowOpenButton = false, string openButtonTitle = "", Action openCommandAction = null, bool isShowCenterScreen = false, bool shouldShowWindowCloseButton = true);
		IMessageDialogListener GetListener();
		void Dismiss();
	}
}
