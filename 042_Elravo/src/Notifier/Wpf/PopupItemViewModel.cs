/*
 * Container for one notification popup, fixed to a scan ID, whose ContentViewModel is swapped as
 * the scan state changes. It relays actions from its content, with its ID attached, to the
 * listener set through SetPopupItemActionListener.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Threading;

namespace Elravo.Notifier.Wpf
{
    public class PopUpItemViewModel : ViewModelBase, IPopupItemActionRepeater
    {
        private System.ComponentModel.INotifyPropertyChanged _contentViewModel;
        public System.ComponentModel.INotifyPropertyChanged ContentViewModel
        {
            get
            {
                return _contentViewModel;
            }
            set
            {
                if (_contentViewModel != value)
                {
                    // The old content is captured first and disposed only after the change
                    // notification, so bindings move to the new content before the old one is torn
                    // down.
                    IDisposable disposeObj = _contentViewModel as IDisposable;
                    _contentViewModel = value;
                    NotifyPropertyChanged("ContentViewModel");
                    if (disposeObj != null)
                    {
                        disposeObj.Dispose();
                    }
                }
            }
        }
        public string PopupItemID { get; private set; }

        private IPopupItemActionListener _actionListener;
        public PopUpItemViewModel(Dispatcher dispatcher, string id): base(dispatcher)
        {
            PopupItemID = id;
        }
        public void SetPopupItemActionListener(IPopupItemActionListener listener)
        {
            _actionListener = listener;
        }
        public void RelayPopupItemAction(PopupItemAction action)
        {
            // Does nothing until a listener has been set.
            _actionListener?.ListenPopupItemAction(action, PopupItemID);
        }
    }
}
