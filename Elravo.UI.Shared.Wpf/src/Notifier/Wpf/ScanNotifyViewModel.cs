/*
 * Content of a scan-progress popup: message texts, a working or complete icon, and commands that
 * relay open-folder and cancel-scan actions through the base class's repeater. Setting IsComplete
 * refreshes the icon and the open-folder button, which appears only for completed file events. The
 * constructor starts a one-shot timer that relays a Timeout action if the scan has not completed
 * by then. Dispose stops that timer, and PopUpItemViewModel calls it when the content is replaced.
 */
using Elravo.UI.Shared.Wpf;
using System;
using System.Threading;
using System.Windows.Input;

namespace Elravo.Notifier.Wpf
{
    public class ScanNotifyViewModel : PopUpActionItemViewModel, IDisposable
    {

        #region Commands

        private FolderOpenCommand _openCommand;
        private CancelScanCommand _cancelScanCommand;

        public class FolderOpenCommand : ICommand
        {
            IPopupItemActionRepeater _repeater;

            public event EventHandler CanExecuteChanged
            {
                add { }
                remove { }
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                // The command parameter, whatever the view binds to it, is passed unchanged in the
                // action.
                _repeater?.RelayPopupItemAction(new PopupItemAction() { ActionType = PopupItemAction.ItemAction.OpenFolder, Parameter = parameter });
            }

            public FolderOpenCommand(IPopupItemActionRepeater repeater)
            {
                _repeater = repeater;
            }
        }

        public class CancelScanCommand : ICommand
        {
            IPopupItemActionRepeater _repeater;

            public event EventHandler CanExecuteChanged
            {
                add {  }
                remove {  }
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                _repeater?.RelayPopupItemAction(new PopupItemAction() { ActionType = PopupItemAction.ItemAction.CancelScan });
            }

            public CancelScanCommand(IPopupItemActionRepeater repeater)
            {
                _repeater = repeater;
            }
        }

        /// <summary>
        /// Both commands are created on first access and then reused, keeping _actionRepeater as it
        /// was at that moment.
        /// </summary>
        public ICommand OpenCommand
        {
            get
            {
                _openCommand = _openCommand ?? new FolderOpenCommand(_actionRepeater);
                return _openCommand;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                _cancelScanCommand = _cancelScanCommand ?? new CancelScanCommand(_actionRepeater);
                return _cancelScanCommand; 
            }
        }

        #endregion

        #region Notify Property 

        private Timer timer;
        private string message;
        private string modelName;
        private string subMessage;
        private bool isComplete;
        private string dataStorePath;
        private static readonly string workingIcon  = "pack://application:,,,/Resources/Image/17_Notification/png/notification_working.png";
        private static readonly string completeIcon = "pack://application:,,,/Resources/Image/17_Notification/png/notification_complete.png";

        /// <summary>
        /// Pack URIs of the two images, chosen by IsComplete.
        /// </summary>
        public string Icon
        {
            get
            {
                if(IsComplete)
                {
                    return completeIcon;
                }
                else
                {
                    return workingIcon;
                }
            }
        }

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

        public string ModelName
        {
            get { return modelName; }
            set
            {
                if(modelName != value)
                {
                    modelName = value;
                    NotifyPropertyChanged("ModelName");
                }
            }
        }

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

        public bool IsComplete
        {
            get { return isComplete; }
            // No equality check here, so every assignment raises a notification. Icon and
            // ShouldShowOpenFolderButton are raised as well because they are derived from IsComplete.
            set
            {
                isComplete = value;
                NotifyPropertyChanged("IsComplete");
                NotifyPropertyChanged("Icon");
                NotifyPropertyChanged("ShouldShowOpenFolderButton");
            }
        }

        public string DataStorePath 
        {
            get { return dataStorePath; }
            set
            {
                // There is no equality check, so every assignment raises DataStorePath even when
                // the value is unchanged.
                dataStorePath = value;
                NotifyPropertyChanged("DataStorePath");
            }
        }

        /// <summary>
        /// Its change notification is raised by IsComplete.
        /// </summary>
        public bool ShouldShowOpenFolderButton
        {
            get
            {
                // IsComplete true with EventType File gives true; any other EventType, or an
                // unfinished scan, gives false.
                return IsComplete && EventType == PushScanState.EventType.File;
            }
        }

        /// <summary>
        /// Raises no notification, so it must be set before IsComplete for
        /// ShouldShowOpenFolderButton to reflect it.
        /// </summary>
        public PushScanState.EventType EventType { get; set; }
        #endregion

        public ScanNotifyViewModel(IPopupItemActionRepeater repeater) : base(repeater)
        {
            // 1000 × 60 × 60 × 24 × 7 = 604,800,000 ms, which is seven days and fits in an int
            // (maximum 2,147,483,647).
            int dueTime = 1000 * 60 * 60 * 24 * 7;
            // A period of -1 makes the timer fire once, and its callback runs on a thread-pool
            // thread.
            timer = new Timer(state =>
            {
                // Only an unfinished scan reports Timeout; the timer is disposed in either case
                // because it will not fire again.
                if(IsComplete.Equals(true) == false)
                {
                    _actionRepeater.RelayPopupItemAction(new PopupItemAction() { ActionType = PopupItemAction.ItemAction.Timeout });
                }

                timer.Dispose(); 
            }, 
                null, 
                dueTime, 
                -1);
        }

        #region IDisposable Support

        /// <summary>
        /// If the timer is disposed before it fires, no Timeout is relayed; the finalizer calls
        /// this same method.
        /// </summary>
        public void Dispose()
        {
            timer?.Dispose();
            GC.SuppressFinalize(this);
        }

        ~ScanNotifyViewModel()
        {
            Dispose();
        }
        #endregion
    }
}
