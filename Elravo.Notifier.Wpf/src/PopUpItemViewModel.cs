/*
 * Hosts one popup item: it keeps the item's id and its content view model, and relays actions
 * raised by that content to a listener, tagging each with the id. Until SetPopupItemActionListener
 * is called, relayed actions are dropped.
 */
using System;
using System.ComponentModel;
using System.Windows.Threading;



namespace Elravo.Notifier.Wpf
{
    public class PopUpItemViewModel : ViewModelBase, IPopupItemActionRepeater
    {
        private INotifyPropertyChanged _contentViewModel;
        private IPopupItemActionListener _actionListener;

        public INotifyPropertyChanged ContentViewModel
        {
            get
            {
                return this._contentViewModel;
            }
            set
            {
                if (this._contentViewModel != value)
                {
                    // The old view model is disposed only after the change is announced, so
                    // listeners see the new content first; assigning the same instance does
                    // nothing.
                    IDisposable oldViewModel = this._contentViewModel as IDisposable;
                    this._contentViewModel = value;
                    NotifyPropertyChanged(nameof(ContentViewModel));
                    if (oldViewModel != null)
                    {
                        oldViewModel.Dispose();
                    }
                }
            }
        }
        public string PopupItemID { get; private set; }

        public PopUpItemViewModel(Dispatcher dispatcher, string id) : base(dispatcher)
        {

            PopupItemID = id;
        }
        public void SetPopupItemActionListener(IPopupItemActionListener listener)
        {
            this._actionListener = listener;
        }
        public void RelayPopupItemAction(PopupItemAction action)
        {
            _actionListener?.ListenPopupItemAction(action, PopupItemID);
        }
    }
}
