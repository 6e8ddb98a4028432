/*
 * Base for popup content view models, supplying a close command that sends a ClosePopupItem action
 * through the IPopupItemActionRepeater given at construction, which forwards it with the popup's
 * ID.
 */
using System;
using System.Windows.Input;

namespace Elravo.Notifier.Wpf
{
    public class PopUpActionItemViewModel: PropertyChangedBase
    {
        public class CloseCommand : ICommand
        {
            private IPopupItemActionRepeater _notifier;
            public event EventHandler CanExecuteChanged;
            /// <summary>
            /// Always enabled; CanExecuteChanged is declared only to satisfy ICommand.
            /// </summary>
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

        private CloseCommand _closeCommand;
        public ICommand ItemCloseCommand
        {
            get
            {
                // Created on first access and cached, so bindings always see the same command
                // instance.
                _closeCommand = _closeCommand ?? new CloseCommand(_actionRepeater);
                return _closeCommand;
            }
        }

        protected IPopupItemActionRepeater _actionRepeater;
        protected PopUpActionItemViewModel(IPopupItemActionRepeater actionNotifier)
        {
            _actionRepeater = actionNotifier;
        }
    }
}
