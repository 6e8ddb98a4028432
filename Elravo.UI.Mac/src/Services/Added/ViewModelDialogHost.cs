// Written for the core's dialog services (015 added/Services/Dialogs), as their IViewModelDialogHost: shows a view model's dialog the way 006's own dialog services do (its view
// controller in a window run modally through ElravoDialogServiceBase), and closes it.
using AppKit;
using CoreGraphics;
using MvvmCross;
using MvvmCross.Platforms.Mac.Views;
using MvvmCross.ViewModels;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// One host per dialog service type (static), so that a Dismiss through any resolved instance closes the open dialog.
    /// The view controller is the one the app's view lookup finds for the view model (IMvxMacViewCreator); a view model
    /// with no view controller of its own is shown in a plain one. ShowDialog returns once the dialog is closed (the
    /// modal run ends when the window closes, ElravoModalDialogDelegate), with the result Close was given.
    /// </summary>
    internal sealed class ViewModelDialogHost : ElravoDialogServiceBase, Elravo.UI.Core.Services.IViewModelDialogHost
    {
        private bool? result;

        public bool? ShowDialog(object viewModel, bool showInWindowCenter = true)
        {
            result = null;
            var viewController = CreateViewController((IMvxViewModel)viewModel);
            var window = new NSWindow(new CGRect(0, 0, 480, 320), NSWindowStyle.Titled | NSWindowStyle.Closable, NSBackingStore.Buffered, false);
            window.ContentView = viewController.View;
            window.ContentViewController = viewController;
            if (showInWindowCenter)
            {
                window.Center();
            }
            Show(window);
            return result;
        }

        public void Close(bool? dialogResult = null)
        {
            result = dialogResult;
            Dismiss();
        }

        private static NSViewController CreateViewController(IMvxViewModel viewModel)
        {
            if (Mvx.IoCProvider.TryResolve<IMvxMacViewCreator>(out var views))
            {
                try
                {
                    return (NSViewController)views.CreateView(viewModel);
                }
                catch (MvvmCross.Exceptions.MvxException)
                {
                    // no view controller of its own
                }
            }
            return new MvxViewController { ViewModel = viewModel };
        }
    }
}
