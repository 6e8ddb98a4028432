/*
 * Shows the modal dialog for editing the command line of an external application, owned by and
 * centered on the main window. The listener passed to Show is kept so GetListener can hand it out,
 * and Dismiss closes the window.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;
using System.Windows;
namespace Elravo.UI.Wpf.Services
{
    public class OpenAppCommandLineSettingDialogService : IOpenAppCommandLineSettingDialogService
    {
        private IOpenAppCommandLineSettingDialogListener listener;
        private Window window;

        public void Show(
            IOpenAppCommandLineSettingDialogListener listener,
            ExternalAppInfo externalAppInfo,
            string commandLine
        )
        {
            // Stored before the dialog opens, since ShowDialog blocks, so GetListener already
            // returns it while the dialog is shown.
            this.listener = listener;
            this.window = CreateWindow();
            window.DataContext = new OpenAppCommandLineSettingDialogViewModel(
                service: this,
                externalAppInfo: externalAppInfo,
                commandLine: commandLine
            );
            window.ShowDialog();
        }

        public void Dismiss()
        {
            // Does nothing when Show has not been called.
            window?.Close();
        }

        public IOpenAppCommandLineSettingDialogListener GetListener()
        {
            return listener;
        }
        /// <summary>
        /// Each Show gets a new window.
        /// </summary>
        private static Window CreateWindow()
        {
            return new OpenAppCommandLineSettingDialogView
            {
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false,
            };
        }
    }
}
