/*
 * Shows a dialog with a title and a warning message inside a progress-dialog window, lets callers
 * change the warning text and title while it is open, and closes it once. DialogAlive turns true
 * on Show and false after the first Dismiss, so repeated Dismiss calls reach the base dismissal
 * only once. The view model is kept in a field so that update calls reach the open dialog.
 */
using AppKit;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.Parts;

namespace Elravo.UI.Mac.Services
{
    public class CopyContinueDialogService : ElravoDialogServiceBase, ICopyContinueDialogService
    {
        private ICopyContinueDialogListener continueDialogListener;
        private NSWindow progressWindow;
        private CopyContinueDialogViewModel continueDialogViewModel;

        public bool DialogAlive
        {
            get;
            set;
        }
        public ICopyContinueDialogListener GetCopyContinueListener()
        {
            return continueDialogListener;
        }

        public void Show(ICopyContinueDialogListener listener, string title, string warningMessageTitle, string warningMessage)
        {
            continueDialogListener = listener;
            continueDialogViewModel = new CopyContinueDialogViewModel(this, title, warningMessageTitle, warningMessage);
            var viewController = ViewUtil.CreateViewController<CopyContinueDialogViewModel, CopyContinueDialogViewController>();
            viewController.ViewModel = continueDialogViewModel;
            // The window title comes from the view model's Title, which is the title argument.
            var window = new ProgressDialogController(viewController, continueDialogViewModel.Title);
            // Set just before the window is shown, so a Dismiss arriving from here on closes it.
            DialogAlive = true;
            Show(window.Window);
        }

        public void UpdateMessage(string message)
        {
            // Calls made before any Show find no view model and do nothing.
            if (continueDialogViewModel != null)
            {
                continueDialogViewModel.WarningMessage = message;
            }
        }

        public void UpdateTitle(string title)
        {
            if (continueDialogViewModel != null)
            {
                continueDialogViewModel.Title = title;
            }
            if (progressWindow != null)
            {
                progressWindow.Title = title;
            }
        }

        public override void Dismiss()
        {
            // DialogAlive has a public setter, so code outside this class can also change whether
            // Dismiss acts.
            if (DialogAlive)
            {
                base.Dismiss();
                DialogAlive = false;
            }
        }
    }
}
