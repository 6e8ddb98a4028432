/*
 * Base for popup item view models that must close their popup: the close command sends a
 * ClosePopupItem action to the repeater given at construction, and the repeater passes it on to
 * whoever hosts the item.
 */
using System;
using System.Windows.Input;


namespace Elravo.Notifier.Wpf
{
    public class PopUpActionItemViewModel : PropertyChangedBase
    {
        private CloseCommand _closeCommand;

        protected IPopupItemActionRepeater _actionRepeater;
        public ICommand ItemCloseCommand
        {
            get
            {
                // Created on first read and reused; if the repeater is null, executing it does
                // nothing.
                _closeCommand = _closeCommand ?? new CloseCommand(_actionRepeater);
                return _closeCommand;
            }
        }

        protected PopUpActionItemViewModel(IPopupItemActionRepeater actionNotifier)
        {
            _actionRepeater = actionNotifier;
        }

        public class CloseCommand : ICommand
        {
            private IPopupItemActionRepeater _notifier;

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
                _notifier?.RelayPopupItemAction(new PopupItemAction { ActionType = PopupItemAction.ItemAction.ClosePopupItem });
            }

            public CloseCommand(IPopupItemActionRepeater listener)
            {
                _notifier = listener;
            }
        }
    }
}
