/*
 * Base for popup content view models; it holds the repeater that forwards item actions to the
 * popup item, and its close command relays a ClosePopupItem action through that repeater.
 */
using System;
using System.Windows.Input;

namespace Elravo.Notifier.Wpf
{
    public class PopUpActionItemViewModel : PropertyChangedBase
    {
        #region Commands

        private CloseCommand _closeCommand;
        protected IPopupItemActionRepeater _actionRepeater;

        public class CloseCommand : ICommand
        {
            private IPopupItemActionRepeater _notifier;

            /// <summary>
            /// Add and remove do nothing, so the event is never raised; because CanExecute always
            /// returns true, the bound control stays enabled.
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
                _notifier?.RelayPopupItemAction(new PopupItemAction() { ActionType = PopupItemAction.ItemAction.ClosePopupItem });
            }

            public CloseCommand(IPopupItemActionRepeater listener)
            {
                _notifier = listener;
            }
        }

        public ICommand ItemCloseCommand
        {
            get
            {
                // Created on first access and then reused, so it keeps the repeater that was set
                // at that moment.
                _closeCommand = _closeCommand ?? new CloseCommand(_actionRepeater);
                return _closeCommand;
            }   
        }

        #endregion

        #region Constructor
        protected PopUpActionItemViewModel(IPopupItemActionRepeater actionNotifier)
        {
            _actionRepeater = actionNotifier;
        }
        #endregion
    }
}
