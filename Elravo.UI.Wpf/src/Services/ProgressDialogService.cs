/*
 * Shows one modal progress window at a time and lets callers change its text, progress and button
 * visibility while it is open. Each Show overload stores the listener and builds a
 * ProgressViewModel, passing this service to it. It then creates a ProgressView owned by the
 * active window and binds the model as the window's DataContext. ShowDialog blocks until the
 * window closes, so updates and Dismiss come from code that runs while the dialog is up. The three
 * fields are shared by every method, and each Show replaces them.
 */
using System.Linq;
using System.Windows;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    public class ProgressDialogService : IProgressDialogService
    {
        private IProgressDialogListener progressDialogListener;
        private Window progressView;
        private ProgressViewModel progressViewModel;

        /// <summary>
        /// Delegates with isIndeterminate false and empty strings for the three optional button
        /// titles.
        /// </summary>
        public void Show(IProgressDialogListener listener, string title, string cancelButtonTitle, string message, string subMessage)
        {
            Show(listener, title, cancelButtonTitle, message, subMessage, false);
        }

        public void Show(IProgressDialogListener listener, string title, string cancelButtonTitle, string message, string subMessage, bool isIndeterminate, string finishButtonTitle = "",
            string nextScanTwoinoneButtonTitle = "", string finishTwoinoneButtonTitle = "")
        {
            // Stored so GetListener can hand it back while the dialog is open; a later Show
            // overwrites it.
            this.progressDialogListener = listener;

            this.progressViewModel = new ProgressViewModel(this, title, cancelButtonTitle, message, subMessage, isIndeterminate, finishButtonTitle, nextScanTwoinoneButtonTitle, finishTwoinoneButtonTitle);

            this.progressView = this.CreateWindow();

            this.progressView.DataContext = this.progressViewModel;
            // Does not return until the window is closed, either by Dismiss or by the user.
            this.progressView.ShowDialog();
        }

        public void Show(IProgressDialogListener listener, bool isCancelButtonShow, string title, string cancelButtonTitle, string message, string subMessage)
        {
            this.progressDialogListener = listener;

            // This overload always makes the progress bar indeterminate and passes no finish or
            // two-in-one button titles.
            this.progressViewModel = new ProgressViewModel(this, title, cancelButtonTitle, message, subMessage, true);
            this.progressViewModel.ShouldShowCancelButton = isCancelButtonShow;

            this.progressView = this.CreateWindow();

            this.progressView.DataContext = this.progressViewModel;
            this.progressView.ShowDialog();
        }

        public IProgressDialogListener GetListener()
        {
            return this.progressDialogListener;
        }

        public void Dismiss()
        {
            // A second call, or a call before any Show, does nothing; the view model is kept, so
            // Update calls made after this still write to it.
            if (this.progressView != null)
            {
                this.progressView.Close();
                this.progressView = null;
            }
        }

        public void UpdateTitle(string title)
        {
            // Ignored until a Show call has created the view model.
            if (this.progressViewModel != null)
            {
                this.progressViewModel.Title = title;
            }
        }

        public void UpdateProgress(int progress)
        {
            if (this.progressViewModel != null)
            {
                this.progressViewModel.Progress = progress;
            }
        }

        public void UpdateProgressMessage(string message)
        {
            if (this.progressViewModel != null)
            {
                this.progressViewModel.ProgressMessage = message;
            }
        }

        public void UpdateMessage(string message)
        {
            if (this.progressViewModel != null)
            {
                this.progressViewModel.Message = message;
            }
        }

        public void UpdateSubMessage(string message)
        {
            if (this.progressViewModel != null)
            {
                this.progressViewModel.SubMessage = message;
            }
        }

        private Window CreateWindow()
        {
            var window = new ProgressView();
            // SingleOrDefault gives null when no window is active and throws when more than one
            // window reports IsActive.
            window.Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive);
            window.ShowInTaskbar = false;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            return window;
        }

        /// <summary>
        /// Unlike the Update methods there is no null check, so this setter and the ones below need
        /// a Show call first.
        /// </summary>
        public void SetProgressBarVisibility(bool shouldShow)
        {
            this.progressViewModel.ShouldShowProgressBar = shouldShow;
        }
        public void SetCancelButtonVisibility(bool shouldShow)
        {
            this.progressViewModel.ShouldShowCancelButton = shouldShow;
        }

        public void SetFinishButtonVisibility(bool shouldShow)
        {
            this.progressViewModel.ShouldShowFinishButton = shouldShow;
        }

        public void SetStackPanelTwoinoneVisibility(bool shouldShow)
        {
            this.progressViewModel.ShouldShowStackPanelTwoinone = shouldShow;
        }
    }
}
