// Written from its callers (the WPF and Mac ProgressDialogService create it and set its values; the dialog binds
// CancelCommand): the progress dialog's view model. Its buttons report to the service's listener.
using System.Windows.Input;
using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>The progress dialog: title, messages, progress and the cancel/finish/two-in-one buttons.</summary>
    public class ProgressViewModel : MvxViewModel
    {
        private readonly IProgressDialogService service;
        private string title, message, subMessage, progressMessage;
        private int progress;
        private bool shouldShowCancelButton = true, shouldShowFinishButton, shouldShowProgressBar = true, shouldShowStackPanelTwoinone;

        public ProgressViewModel(IProgressDialogService service, string title, string cancelButtonTitle, string message, string subMessage,
            bool isIndeterminate, string finishButtonTitle = "", string nextScanTwoinoneButtonTitle = "", string finishTwoinoneButtonTitle = "")
        {
            this.service = service;
            this.title = title;
            this.CancelButtonTitle = cancelButtonTitle;
            this.message = message;
            this.subMessage = subMessage;
            this.IsIndeterminate = isIndeterminate;
            this.FinishButtonTitle = finishButtonTitle;
            this.NextScanTwoinoneButtonTitle = nextScanTwoinoneButtonTitle;
            this.FinishTwoinoneButtonTitle = finishTwoinoneButtonTitle;
            this.CancelCommand = new MvxCommand(() => this.service.GetListener()?.CancelSelected());
            this.FinishCommand = new MvxCommand(() => this.service.GetListener()?.FinishSelected());
            this.NextScanTwoinoneCommand = new MvxCommand(() => this.service.GetListener()?.NextScanTwoinoneSelected());
            this.FinishTwoinoneCommand = new MvxCommand(() => this.service.GetListener()?.FinishTwoinoneSelected());
        }

        public string CancelButtonTitle { get; }
        public string FinishButtonTitle { get; }
        public string NextScanTwoinoneButtonTitle { get; }
        public string FinishTwoinoneButtonTitle { get; }
        public bool IsIndeterminate { get; }

        public ICommand CancelCommand { get; }
        public ICommand FinishCommand { get; }
        public ICommand NextScanTwoinoneCommand { get; }
        public ICommand FinishTwoinoneCommand { get; }

        public string Title { get => title; set { title = value; RaisePropertyChanged(); } }
        public string Message { get => message; set { message = value; RaisePropertyChanged(); } }
        public string SubMessage { get => subMessage; set { subMessage = value; RaisePropertyChanged(); } }
        public string ProgressMessage { get => progressMessage; set { progressMessage = value; RaisePropertyChanged(); } }
        public int Progress { get => progress; set { progress = value; RaisePropertyChanged(); } }
        public bool ShouldShowCancelButton { get => shouldShowCancelButton; set { shouldShowCancelButton = value; RaisePropertyChanged(); } }
        public bool ShouldShowFinishButton { get => shouldShowFinishButton; set { shouldShowFinishButton = value; RaisePropertyChanged(); } }
        public bool ShouldShowProgressBar { get => shouldShowProgressBar; set { shouldShowProgressBar = value; RaisePropertyChanged(); } }
        public bool ShouldShowStackPanelTwoinone { get => shouldShowStackPanelTwoinone; set { shouldShowStackPanelTwoinone = value; RaisePropertyChanged(); } }
    }
}
