/*
 * View model for one scan notification. It exposes the message texts, an icon and open-folder
 * visibility that follow IsComplete, and commands that relay OpenFolder or CancelScan actions
 * through the repeater from the base class. A one-shot timer relays a Timeout action if the scan
 * is still incomplete one week after creation.
 */
using Elravo.Notifier.Wpf.ViewModel.Util;
using Elravo.UI.Shared.Wpf;
using System;
using System.Windows.Input;

namespace Elravo.Notifier.Wpf
{
    public class ScanNotifyViewModel : PopUpActionItemViewModel, IDisposable
    {
        private System.Threading.Timer timer;

        private static readonly string workingIcon = "pack://application:,,,/Resources/Image/" +
                                                     "17_Notification/png/notification_working.png";

        private static readonly string completeIcon = "pack://application:,,,/Resources/Image/" +
                                                      "17_Notification/png/notification_complete.png";

        /// <summary>
        /// Derived from IsComplete, so its change is raised by the IsComplete setter.
        /// </summary>
        public string Icon { get { return (IsComplete ? completeIcon : workingIcon); } }

        private string message;
        public string Message
        {
            get { return message; }
            set
            {
                if (Message != value)
                {
                    message = value;
                    NotifyPropertyChanged("Message");
                }
            }
        }

        private string modelName;
        public string ModelName
        {
            get { return modelName; }
            set
            {
                if (modelName != value)
                {
                    modelName = value;
                    NotifyPropertyChanged("ModelName");
                }
            }
        }

        private string subMessage;
        public string SubMessage
        {
            get { return subMessage; }
            set
            {
                if (subMessage != value)
                {
                    subMessage = value;
                    NotifyPropertyChanged("SubMessage");
                }
            }
        }

        private bool isComplete;
        public bool IsComplete
        {
            get { return isComplete; }
            set
            {
                // Raises its notifications even when the value has not changed, and also refreshes
                // the two properties derived from it.
                isComplete = value;
                NotifyPropertyChanged("IsComplete");
                NotifyPropertyChanged("Icon");
                NotifyPropertyChanged("ShouldShowOpenFolderButton");
            }
        }

        private string dataStorePath;
        public string DataStorePath {
            get { return dataStorePath; }
            set {
                dataStorePath = value;
                NotifyPropertyChanged("DataStorePath");
            }
        }

        /// <summary>
        /// True only for a finished scan whose EventType is File. Its change notification is raised
        /// by IsComplete.
        /// </summary>
        public bool ShouldShowOpenFolderButton
        {
            get
            {
                return IsComplete && this.EventType == PushScanState.EventType.File;
            }
        }

        /// <summary>
        /// Raises no notification, so set it before IsComplete for ShouldShowOpenFolderButton to
        /// pick it up.
        /// </summary>
        public PushScanState.EventType EventType { get; set; }

        private ScanNotifyViewModel.FolderOpenCommand _openCommand;
        public ICommand OpenCommand
        {
            get
            {
                // Created lazily on first read and reused afterwards; _actionRepeater comes from
                // the base constructor.
                _openCommand = _openCommand == null ?
                                new ScanNotifyViewModel.FolderOpenCommand(_actionRepeater) : _openCommand;
                return _openCommand;
            }
        }

        private ScanNotifyViewModel.CancelScanCommand _cancelScanCommand;
        public ICommand CancelCommand
        {
            get
            {
                _cancelScanCommand = _cancelScanCommand == null ?
                                new ScanNotifyViewModel.CancelScanCommand(_actionRepeater) : _cancelScanCommand;
                return _cancelScanCommand;
            }
        }

        public ScanNotifyViewModel(IPopupItemActionRepeater repeater) :base(repeater)
        {
            // 7 × 24 × 60 × 60 × 1000 = 604,800,000 ms, which fits in an int.
            int oneWeekMilliseconds = 7 * 24 * 60 * 60 * 1000;

            // A period of -1 makes the timer fire once. The callback runs on a pool thread and
            // then disposes the timer.
            timer = new System.Threading.Timer((state) => {
                if (IsComplete.Equals(true) == false)
                {
                    _actionRepeater.RelayPopupItemAction(new PopupItemAction { ActionType = PopupItemAction.ItemAction.Timeout });
                }
                timer.Dispose();
            }, null, oneWeekMilliseconds, -1);
        }

        public void Dispose()
        {
            // The finalizer calls this too; disposing a timer twice is harmless.
            timer?.Dispose();
            GC.SuppressFinalize(this);
        }

        ~ScanNotifyViewModel() {
            Dispose();
        }

        public class FolderOpenCommand: ICommand
        {
            private IPopupItemActionRepeater _repeater;

            public event EventHandler CanExecuteChanged;

            public bool CanExecute(object parameter) {
                return true;
            }
            public void Execute(object parameter) {
                // The binding's command parameter is passed along as the action Parameter;
                // CancelScanCommand sends none.
                _repeater?.RelayPopupItemAction(
                    new PopupItemAction { ActionType = PopupItemAction.ItemAction.OpenFolder, Parameter = parameter });
            }

            public FolderOpenCommand(IPopupItemActionRepeater repeater)
            {
                _repeater = repeater;
            }
        }

        public class CancelScanCommand : ICommand
        {
            private IPopupItemActionRepeater _repeater;

            public event EventHandler CanExecuteChanged;

            public bool CanExecute(object parameter)
            {
                return true;
            }
            public void Execute(object parameter)
            {
                _repeater?.RelayPopupItemAction(
                    new PopupItemAction { ActionType = PopupItemAction.ItemAction.CancelScan});
            }

            public CancelScanCommand(IPopupItemActionRepeater repeater)
            {
                _repeater = repeater;
            }
        }
    }
}
