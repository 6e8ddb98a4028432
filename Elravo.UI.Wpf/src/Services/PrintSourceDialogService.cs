/*
 * Shows the print-source picker as a modal child of the main window and passes the user's choice
 * to a listener. Show keeps the listener and window in fields, so Dismiss and ItemSelected, both
 * reached through the view model that gets this service, act on the last dialog opened.
 */
using System.Windows;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Properties;
using Elravo.UI.Wpf.Views;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Services
{
    public class PrintSourceDialogService : IPrintSourceDialogService
    {

        private IPrintSourceDialogListener listener;

        private PrintSourceView window;

        public void Show(IPrintSourceDialogListener listener)
        {
            this.listener = listener;

            IPrintSourceService printSourceService = new PrintSourceService();

            window = new PrintSourceView();

            PrintSourceDialogViewModel viewModel =
                new PrintSourceDialogViewModel(printSourceService, this);
            window.DataContext = viewModel;
            window.Owner = Application.Current.MainWindow;
            window.ShowInTaskbar = false;
            // ShowDialog blocks until the window closes, so Show returns only after Dismiss or
            // another close.
            window.ShowDialog();
        }

        public void Dismiss()
        {
            if (window != null)
            {
                window.Close();
            }
        }

        public void ItemSelected(PrintSource printSource)
        {
            // Before any Show call the listener is null, and the selection is dropped.
            if (listener != null)
            {
                listener.PrintSourceSelected(printSource);
            }

        }
    }
}
