/*
 * Shows a progress dialog and lets callers change its title, messages and progress value while it
 * is open. Show builds a ProgressViewModel, binds it to a new controller in a new window, and
 * keeps both. The Update methods then write to the kept view model, and for the title also to the
 * kept window.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Utils;
using Views = Elravo.UI.Mac.Views.Base;
using AppKit;

namespace Elravo.UI.Mac.Services
{
    /// <summary>Progress dialog service.</summary>
    public class ProgressDialogService : ElravoDialogServiceBase, IProgressDialogService
    {
        // Data Member //

        /// <summary>The progress dialog listener.</summary>
        private IProgressDialogListener progressDialogListener;

        /// <summary>The progress window.</summary>
        private NSWindow progressWindow;

        /// <summary>The progress view model.</summary>
        private ProgressViewModel progressViewModel;

        // Member //

        /// <summary>Gets the listener.</summary>
        public IProgressDialogListener GetListener()
        {
            return this.progressDialogListener;
        }

        /// <summary> Show the specified listener, title, cancelButtonTitle and message.</summary>
        public void Show(IProgressDialogListener listener, string title, string cancelButtonTitle, string message, string subMessage)
        {
            // Passes false for isIndeterminate, so this overload gives a determinate progress
            // display.
            this.Show(listener, title, cancelButtonTitle, message, subMessage, false);
        }

        /// <summary> Show the specified listener, title, cancelButtonTitle and message.</summary>
        public void Show(IProgressDialogListener listener, string title, string cancelButtonTitle, string message, string subMessage, bool isIndeterminate)
        {
            this.progressDialogListener = listener;

            // Create View Model
            this.progressViewModel = new ProgressViewModel(this, title, cancelButtonTitle, message, subMessage, isIndeterminate);
            // The view model field is assigned first because CreateWindow binds the new controller
            // to that field.
            this.progressWindow = this.CreateWindow(this.progressViewModel);

            this.Show(this.progressWindow, true);
        }

        /// <summary>
        /// Each call makes a new controller and dialog window; once the field is replaced, the
        /// service no longer holds a reference to the earlier window.
        /// </summary>
        private NSWindow CreateWindow(MvvmCross.Core.ViewModels.MvxViewModel viewModel)
        {
            // Create Controller
            var controller = ViewUtil.CreateViewController<ProgressViewModel, ProgressViewController>();

            controller.ViewModel = this.progressViewModel;

            // Create Dialog
            var dialog = new ProgressDialogController(controller, this.progressViewModel.Title);

            return dialog.Window;
        }

        /// <summary>Updates the message.</summary>
        public void UpdateMessage(string message)
        {
            // Before the first Show the view model is null and the update is skipped without
            // error; every Update method uses the same guard.
            if (this.progressViewModel != null)
            {
                this.progressViewModel.Message = message;
            }
        }

        /// <summary> Update the Progress. </summary  >
        public void UpdateProgress(int progress)
        {
            if (this.progressViewModel != null)
            {
                this.progressViewModel.Progress = progress;
            }
        }

        /// <summary> Update the Progress message. </summary  >
        public void UpdateProgressMessage(string message)
        {
            if (this.progressViewModel != null)
            {
                // Writes the same Message property as UpdateMessage, so the two calls have the
                // same effect.
                this.progressViewModel.Message = message;
            }
        }

        /// <summary> Update the Sub message. </summary  >
        public void UpdateSubMessage(string message)
        {
            if (this.progressViewModel != null)
            {
                this.progressViewModel.SubMessage = message;
            }
        }

        /// <summary>Updates the title.</summary>
        public void UpdateTitle(string title)
        {
            if (this.progressViewModel != null)
            {
                this.progressViewModel.Title = title;
            }

            // The new title goes to the window as well as the view model, so the window's title
            // bar carries the new text too.
            if (this.progressWindow != null)
            {
                this.progressWindow.Title = title;
            }
        }
    }
}
