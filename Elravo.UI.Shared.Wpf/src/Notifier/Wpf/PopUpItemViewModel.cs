/*
 * Wraps a popup's content view model with an ID and passes the content's actions on to a listener,
 * tagged with that ID, so the content needs no knowledge of its popup.
 */
using System;
using System.ComponentModel;
using System.Windows.Threading;

namespace Elravo.Notifier.Wpf
{
    public class PopUpItemViewModel : ViewModelBase, IPopupItemActionRepeater
    {
        #region Interface
        public void SetPopupItemActionListener(IPopupItemActionListener listener)
        {
            _actionListener = listener;
        }

        public void RelayPopupItemAction(PopupItemAction action)
        {
            // Dropped when no listener has been set.
            _actionListener?.ListenPopupItemAction(action, PopupItemID);
        }
        #endregion

        #region Notify Property

        private INotifyPropertyChanged _contentViewModel;
        private IPopupItemActionListener _actionListener;



        public INotifyPropertyChanged ContentViewModel
        {
            get { return _contentViewModel; }
            set
            {
                if(_contentViewModel != value)
                {
                    var disposable = _contentViewModel as IDisposable;
                    _contentViewModel = value;
                    NotifyPropertyChanged("ContentViewModel");
                    // The old content is disposed only after the change notification, so bindings
                    // move to the new content first; replacing a ScanNotifyViewModel this way
                    // stops its timer.
                    disposable?.Dispose();
                }
            }
        }

        public String PopupItemID { get; private set; }

        public PopUpItemViewModel(Dispatcher dispatcher, String id) : base(dispatcher)
        {
            PopupItemID = id;
        }
        #endregion
    }
}
