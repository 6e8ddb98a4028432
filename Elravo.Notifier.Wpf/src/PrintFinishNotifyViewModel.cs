/*
 * Holds the texts shown in a print-finished popup and picks its icon from IsComplete: the complete
 * image when true, the error image otherwise. The text setters raise change notification only when
 * the value differs, and closing comes from the inherited close command.
 */
using System.ComponentModel;
using System.Windows.Input;


namespace Elravo.Notifier.Wpf
{
    public class PrintFinishNotifyViewModel : PopUpActionItemViewModel, INotifyPropertyChanged
    {
        private string message;
        private string modelName;
        private string subMessage;
        private bool isComplete;
        /// <summary>
        /// Pack URIs that point into the application's own resources.
        /// </summary>
        private static readonly string completeIcon = "pack://application:,,,/Resources/Image/17_Notification/png/notification_complete.png";
        private static readonly string errorIcon = "pack://application:,,,/Resources/Image/17_Notification/png/notification_error.png";

#pragma warning disable CS0108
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
                    return errorIcon;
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
                // Notifies both IsComplete and the derived Icon on every set, even when unchanged,
                // so a bound image follows the flag; for example, setting false switches Icon to
                // the error image.
                this.isComplete = value;
                NotifyPropertyChanged(nameof(this.IsComplete));
                NotifyPropertyChanged(nameof(this.Icon));
            }
        }
        /// <summary>
        /// Plain settable commands with no change notification; they stay null unless a caller
        /// assigns them.
        /// </summary>
        public ICommand MouseEnterCommand { get; set; }
        public ICommand MouseLeaveCommand { get; set; }

        public PrintFinishNotifyViewModel(IPopupItemActionRepeater repeater) : base(repeater)
        {
        }
    }
}
