/*
 * View model for a scan progress popup, whose bindable properties raise change notifications for
 * the popup's bindings. Setting IsComplete switches the icon and decides, together with EventType,
 * whether the open-folder button shows. Two nested commands turn button presses into OpenFolder
 * and CancelScan actions relayed through the base class's repeater. The constructor arms a
 * one-shot timer that relays a Timeout action only if the scan is still incomplete when it fires.
 * Dispose or the finalizer stops that timer.
 */
using System;
using System.Windows.Input;

using Elravo.UI.Shared.Wpf;
using System.Threading;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// Scan progress popup; it reports a Timeout after 7 days if the scan has not completed.
    /// </summary>
    public class ScanNotifyViewModel : PopUpActionItemViewModel, IDisposable
    {
        /// <summary>
        /// Icon returns this URI while IsComplete is false and the complete icon once it is true.
        /// </summary>
        private static readonly string workingIcon = "pack://application:,,,/Resources/Image/17_Notification/png/notification_working.png";

        private static readonly string completeIcon = "pack://application:,,,/Resources/Image/17_Notification/png/notification_complete.png";
        /// <summary>
        /// Created once in the constructor; both the timer's own callback and Dispose dispose it.
        /// </summary>
        private Timer timer;
        private string appName;
        private string message;
        private string modelName;
        private string subMessage;
        private bool isComplete;
        private string dataStorePath;
        private FolderOpenCommand _openCommand;
        private CancelScanCommand _cancelScanCommand;

        public string AppName
        {
            get
            {
                return this.appName;
            }
            set
            {
                if (this.appName != value)
                {
                    this.appName = value;
                    this.NotifyPropertyChanged(nameof(this.AppName));
                }
            }
        }

#pragma warning disable CS0108
        /// <summary>
        /// This read-only property hides a member of the same name in the base class, which is why
        /// CS0108 is suppressed; bindings see it change only through the notification raised by the
        /// IsComplete setter.
        /// </summary>
        public string Icon
#pragma warning restore CS0108
        {
            get
            {
                if (IsComplete)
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
            get
            {
                return this.message;
            }
            set
            {
                // The comparison reads the property getter, which returns the same field, so the
                // result matches the other setters.
                if (this.Message != value)
                {
                    this.message = value;
                    this.NotifyPropertyChanged(nameof(this.Message));
                }
            }
        }

        public string ModelName
        {
            get
            {
                return this.modelName;
            }
            set
            {
                if (this.modelName != value)
                {
                    this.modelName = value;
                    this.NotifyPropertyChanged(nameof(this.ModelName));
                }
            }
        }

        public string SubMessage
        {
            get
            {
                return this.subMessage;
            }
            set
            {
                if (this.subMessage != value)
                {
                    this.subMessage = value;
                    this.NotifyPropertyChanged(nameof(this.SubMessage));
                }
            }
        }

        public bool IsComplete
        {
            get
            {
                return this.isComplete;
            }
            set
            {
                // Unlike the string setters, this one has no equality check, so setting the same
                // value again still raises all three notifications.
                this.isComplete = value;
                // Icon and ShouldShowOpenFolderButton depend on this value, so both are
                // re-announced here.
                this.NotifyPropertyChanged(nameof(this.IsComplete));
                this.NotifyPropertyChanged(nameof(this.Icon));
                this.NotifyPropertyChanged(nameof(this.ShouldShowOpenFolderButton));
            }
        }

        public string DataStorePath
        {
            get
            {
                return this.dataStorePath;
            }
            set
            {
                // This setter also notifies on every set, even when the path is unchanged.
                this.dataStorePath = value;
                this.NotifyPropertyChanged(nameof(this.DataStorePath));
            }
        }

        public bool ShouldShowOpenFolderButton
        {
            get
            {
                // The button is shown only for a completed scan to a file or to USB memory.
                return this.isComplete && (this.EventType == PushScanState.EventType.File || this.EventType == PushScanState.EventType.ScanToUsbMemory);
            }
        }

        /// <summary>
        /// Setting EventType raises no notification, so a binding to ShouldShowOpenFolderButton
        /// picks up a new value only when IsComplete is next set.
        /// </summary>
        public PushScanState.EventType EventType { set; get; }

        public ICommand OpenCommand
        {
            get
            {
                // The command is created on first access and cached, so every binding receives the
                // same instance wrapping the base's _actionRepeater.
                _openCommand = _openCommand ?? new FolderOpenCommand(_actionRepeater);
                return _openCommand;
            }
        }
        public ICommand CancelCommand
        {
            get
            {
                // This getter uses the same lazy caching as OpenCommand.
                _cancelScanCommand = _cancelScanCommand ?? new CancelScanCommand(_actionRepeater);
                return _cancelScanCommand;
            }
        }

        public ScanNotifyViewModel(IPopupItemActionRepeater repeater) : base(repeater)
        {
            // 7 days is 604,800,000 ms, which fits in an int (the limit is 2,147,483,647), so the
            // cast does not overflow.
            int timerInterval = (int)TimeSpan.FromDays(7).TotalMilliseconds;
            // This is a one-shot System.Threading.Timer (period -1); the callback runs on a
            // thread-pool thread, not the UI thread.
            timer = new Timer((_) =>
            {
                // A scan marked complete before the timer fires gets no action; otherwise a single
                // Timeout action is relayed.
                if (IsComplete.Equals(true) == false)
                {
                    _actionRepeater.RelayPopupItemAction(new PopupItemAction { ActionType = PopupItemAction.ItemAction.Timeout });
                }
                // The timer disposes itself after firing once, so Dispose later only repeats a
                // dispose that has already happened.
                timer.Dispose();
            }, null, timerInterval, -1);
        }

        /// <summary>
        /// Dispose may run more than once, from an explicit call and from the timer's own disposal;
        /// the null-conditional call also covers a timer that was never assigned.
        /// </summary>
        public void Dispose()
        {
            timer?.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer only disposes the timer; SuppressFinalize in Dispose skips it after an
        /// explicit dispose.
        /// </summary>
        ~ScanNotifyViewModel()
        {
            // Dispose calls SuppressFinalize again here, which has no further effect during
            // finalization.
            this.Dispose();
        }
                



        public class FolderOpenCommand : ICommand
        {
            IPopupItemActionRepeater _repeater;
            /// <summary>
            /// CanExecute always returns true, so the event is never raised and its handlers are
            /// not stored.
            /// </summary>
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
                // The command parameter is passed through as the action's Parameter.
                _repeater?.RelayPopupItemAction(new PopupItemAction { ActionType = PopupItemAction.ItemAction.OpenFolder, Parameter = parameter });
            }
            /// <summary>
            /// A null repeater is accepted; Execute then does nothing because of its
            /// null-conditional call.
            /// </summary>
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
                add { }
                remove { }
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                // The command parameter is ignored; only the action type is relayed.
                _repeater?.RelayPopupItemAction(new PopupItemAction { ActionType = PopupItemAction.ItemAction.CancelScan });
            }
            public CancelScanCommand(IPopupItemActionRepeater repeater)
            {
                _repeater = repeater;
            }
        }

    }
}
