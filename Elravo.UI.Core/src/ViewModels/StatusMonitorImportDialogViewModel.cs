/*
 * Holds the state for a two-button dialog: it keeps an injected service and an optional device
 * list, and exposes continue and cancel commands. Both commands record the user's choice in
 * IsContinue and then ask the service to dismiss the UI. Each command is built on first read and
 * reused afterwards, and it wraps its lambda in the nested command class, which can always
 * execute.
 */
using System;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;

using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.Common.Error;
namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Viewmodel of Status Monitor Import Dialog
    /// </summary>
    public class StatusMonitorImportDialogViewModel : MvxViewModel
    {
        private ICommand _continueCommand;
        private ICommand _cancelCommand;
        private IStatusMonitorImportService _monitorImportService;

        /// <summary>
        /// Hard-coded to false; no code here ever changes it.
        /// </summary>
        public bool IsOEM { get { return false; } }

        public ICommand ContinueCommand
        {
            get
            {
                return _continueCommand ?? (_continueCommand = new MonitorCommand(() =>
                {
                    // The flag is set before CloseWindow, so it already holds the choice while the
                    // dismissal runs.
                    IsContinue = true;
                    CloseWindow();
                }));
            }
        } 

        public ICommand CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new MonitorCommand(() =>
                {
                    IsContinue = false;
                    CloseWindow();
                }));
            }
        }

        public string[] DeviceList { get; private set; }

        public bool IsContinue { get; set; }

        /// <summary>
        /// Constructor, initialize resource
        /// </summary>
        public StatusMonitorImportDialogViewModel(IStatusMonitorImportService service, string[] deviceList = null)
        {
            _monitorImportService = service;
            // Stays null when the caller leaves out the optional argument.
            DeviceList = deviceList;
        }

        /// <summary>
        /// Close window
        /// </summary>
        private void CloseWindow()
        {
            // Both commands go through here, so either choice is dismissed the same way.
            _monitorImportService.DismissUI();
        }

        /// <summary>
        /// It implements 'System.Windows.Input.ICommand'.
        /// It is a command that executes the given action.
        /// </summary>
        class MonitorCommand : ICommand
        {
            private Action _action;

            #region ICommand members

            public event EventHandler CanExecuteChanged
            {
                // The accessors are empty because CanExecute never changes, so subscribed handlers
                // are dropped and never raised.
                add { }
                remove { }
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                // With a null action, Execute does nothing.
                if (_action != null)
                {
                    _action();
                }
            }

            #endregion

            #region Constractor

            public MonitorCommand(Action action)
            {
                _action = action;
            }

            #endregion
        }
    }
}
