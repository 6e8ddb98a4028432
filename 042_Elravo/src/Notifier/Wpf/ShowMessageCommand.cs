using Hardcodet.Wpf.TaskbarNotification;
using Elravo.Notifier.Wpf.View.Converter;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// A command that shows or hides the notification popup.
    /// </summary>
    public class ShowMessageCommand : ICommand
    {
        #region ICommand Members

        /// <summary>
        /// not used
        /// </summary>
        public event EventHandler CanExecuteChanged;

        #endregion // ICommand Members

        /// <summary>
        /// Toggles the notification popup.
        /// </summary>
        /// <param name="parameter">Not used.</param>
        public void Execute(object parameter) {

            // This assumes the main window is a MainWindow. Any other window, or none, throws
            // NullReferenceException here.
            NotifyBalloon balloon = (Application.Current.MainWindow as MainWindow).NotifyBalloon;
            balloon.SwitchPopup();
        }

        /// <summary>
        /// Determines whether the command can execute in its current state.
        /// </summary>
        public bool CanExecute(object parameter) {
            return true;
        }
    }
}
