// Written for the core's dialog services (015 added/Services/Dialogs), as their IViewModelDialogHost: opens a view model's dialog the way 033's own dialog services do (modal,
// centred on the main window, not in the task bar).
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// One host per dialog service type (static), so that a Dismiss through any resolved instance closes the open
    /// dialog. Finds the view of a view model by the app's naming (Elravo.UI.Wpf.Views.XView for XViewModel; a dialog's
    /// "XDialogViewModel" also matches "XDialogView"), shows it as a modal dialog with the view model as its
    /// DataContext, and closes it. A view that is not a Window is hosted in one.
    /// </summary>
    internal sealed class DialogWindowHost : Elravo.UI.Core.Services.IViewModelDialogHost
    {
        private Window window;

        public bool IsOpen => window != null;

        /// <summary>Shows the dialog and returns its result once it is closed.</summary>
        public bool? ShowDialog(object viewModel, bool showInWindowCenter = true)
        {
            window = CreateWindow(viewModel);
            var owner = Application.Current?.MainWindow;
            if (owner != null && owner != window && owner.IsLoaded)
            {
                window.Owner = owner;
                window.WindowStartupLocation = showInWindowCenter ? WindowStartupLocation.CenterOwner : WindowStartupLocation.Manual;
            }
            else
            {
                window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            window.ShowInTaskbar = false;
            try
            {
                return window.ShowDialog();
            }
            finally
            {
                window = null;
            }
        }

        /// <summary>Closes the open dialog (nothing happens when none is open).</summary>
        public void Close(bool? dialogResult = null)
        {
            var open = window;
            if (open == null)
            {
                return;
            }
            // View models close their dialogs from worker threads too (after an awaited call): the window is closed
            // on its own thread.
            open.Dispatcher.Invoke(() =>
            {
                if (dialogResult.HasValue)
                {
                    open.DialogResult = dialogResult;
                }
                else
                {
                    open.Close();
                }
            });
        }

        private static Window CreateWindow(object viewModel)
        {
            var view = CreateView(viewModel.GetType());
            var window = view as Window ?? new Window
            {
                Content = view ?? new ContentControl { Content = viewModel },
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
            };
            window.DataContext = viewModel;
            return window;
        }

        private static FrameworkElement CreateView(Type viewModelType)
        {
            var name = viewModelType.Name;
            if (name.EndsWith("ViewModel", StringComparison.Ordinal))
            {
                name = name.Substring(0, name.Length - "ViewModel".Length);
            }
            var candidates = new[] { name + "View", name };
            var viewType = typeof(DialogWindowHost).Assembly.GetTypes()
                .Where(t => t.Namespace != null && t.Namespace.StartsWith("Elravo.UI.Wpf.Views", StringComparison.Ordinal)
                            && typeof(FrameworkElement).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .FirstOrDefault(t => candidates.Contains(t.Name));
            return viewType == null ? null : (FrameworkElement)Activator.CreateInstance(viewType);
        }
    }
}
