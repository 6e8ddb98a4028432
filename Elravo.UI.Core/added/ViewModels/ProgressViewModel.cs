// Missing from the first commit; written from its callers: both front ends' ProgressDialogService (IProgressDialogService) and the Mac ProgressViewController's bindings.
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// The progress dialog: title, messages, the progress bar and the cancel, finish and two-in-one buttons, which hand
    /// the choice to the listener the dialog service was shown with.
    /// </summary>
    public class ProgressViewModel : MvxViewModel
    {
        /// <summary>
        /// The listener is taken from this service each time a button command runs, not when the
        /// dialog is built.
        /// </summary>
        private readonly IProgressDialogService progressDialogService;
        private string title;
        private int progress;
        private string progressMessage;
        private string message;
        private string subMessage;
        /// <summary>
        /// The progress bar and cancel button start visible; the finish button and the two-in-one
        /// panel start hidden until a caller flips them.
        /// </summary>
        private bool shouldShowProgressBar = true;
        private bool shouldShowCancelButton = true;
        private bool shouldShowFinishButton;
        private bool shouldShowStackPanelTwoinone;
        /// <summary>
        /// The four command fields start null and are filled by their properties on first read, so
        /// every binding sees the same command object.
        /// </summary>
        private ElravoMvxCommand cancelCommand;
        private ElravoMvxCommand finishCommand;
        private ElravoMvxCommand finishTwoinoneCommand;
        private ElravoMvxCommand nextScanTwoinoneCommand;

        /// <summary>
        /// The three optional titles default to empty strings. The captions and IsIndeterminate go
        /// to get-only properties, so they stay fixed for the dialog's life, while the title and
        /// messages can still change through their setters.
        /// </summary>
        public ProgressViewModel(IProgressDialogService progressDialogService, string title, string cancelButtonTitle, string message, string subMessage, bool isIndeterminate, string finishButtonTitle = "", string nextScanTwoinoneButtonTitle = "", string finishTwoinoneButtonTitle = "")
        {
            this.progressDialogService = progressDialogService;
            this.title = title;
            CancelButtonTitle = cancelButtonTitle;
            this.message = message;
            this.subMessage = subMessage;
            IsIndeterminate = isIndeterminate;
            FinishButtonTitle = finishButtonTitle;
            NextScanTwoinoneButtonTitle = nextScanTwoinoneButtonTitle;
            FinishTwoinoneButtonTitle = finishTwoinoneButtonTitle;
        }

        public bool IsIndeterminate { get; }

        public string CancelButtonTitle { get; }

        public string FinishButtonTitle { get; }

        public string NextScanTwoinoneButtonTitle { get; }

        public string FinishTwoinoneButtonTitle { get; }

        /// <summary>
        /// Each setter stores the value and then raises PropertyChanged for its own property name,
        /// even when the value is unchanged, so bound views refresh on every assignment.
        /// </summary>
        public string Title
        {
            get => title;
            set { title = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Percent done (0-100).
        /// </summary>
        public int Progress
        {
            get => progress;
            // The setter does not clamp, so keeping the value within the stated range is up to the
            // caller.
            set { progress = value; RaisePropertyChanged(); }
        }

        public string ProgressMessage
        {
            get => progressMessage;
            set { progressMessage = value; RaisePropertyChanged(); }
        }

        public string Message
        {
            get => message;
            set { message = value; RaisePropertyChanged(); }
        }

        public string SubMessage
        {
            get => subMessage;
            set { subMessage = value; RaisePropertyChanged(); }
        }

        public bool ShouldShowProgressBar
        {
            get => shouldShowProgressBar;
            set { shouldShowProgressBar = value; RaisePropertyChanged(); }
        }

        public bool ShouldShowCancelButton
        {
            get => shouldShowCancelButton;
            set { shouldShowCancelButton = value; RaisePropertyChanged(); }
        }

        public bool ShouldShowFinishButton
        {
            get => shouldShowFinishButton;
            set { shouldShowFinishButton = value; RaisePropertyChanged(); }
        }

        public bool ShouldShowStackPanelTwoinone
        {
            get => shouldShowStackPanelTwoinone;
            set { shouldShowStackPanelTwoinone = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// On a tap, the command asks the service for its current listener and forwards the cancel
        /// choice; when GetListener returns null, the tap does nothing. The other three commands
        /// work the same way for finish, finish two-in-one and next scan two-in-one.
        /// </summary>
        public ElravoMvxCommand CancelCommand => cancelCommand
            ?? (cancelCommand = new ElravoMvxCommand(() => progressDialogService.GetListener()?.CancelSelected()));

        public ElravoMvxCommand FinishCommand => finishCommand
            ?? (finishCommand = new ElravoMvxCommand(() => progressDialogService.GetListener()?.FinishSelected()));

        public ElravoMvxCommand FinishTwoinoneCommand => finishTwoinoneCommand
            ?? (finishTwoinoneCommand = new ElravoMvxCommand(() => progressDialogService.GetListener()?.FinishTwoinoneSelected()));

        public ElravoMvxCommand NextScanTwoinoneCommand => nextScanTwoinoneCommand
            ?? (nextScanTwoinoneCommand = new ElravoMvxCommand(() => progressDialogService.GetListener()?.NextScanTwoinoneSelected()));
    }
}
