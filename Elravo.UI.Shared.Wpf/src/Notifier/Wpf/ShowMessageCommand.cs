/*
 * Command that flips the show-errors-only setting through the application's settings service;
 * CanExecute is always true and CanExecuteChanged is never raised.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Elravo.Notifier.Wpf
{
    public class ShowMessageCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public void Execute(object parameter)
        {
            if(Application.Current is App app)
            {
                // NotifyBalloon's PropertyChanged handler then updates the icon tooltip.
                app.NotifierSettingService.ChangeShouldShowErrorOnly();
            }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
