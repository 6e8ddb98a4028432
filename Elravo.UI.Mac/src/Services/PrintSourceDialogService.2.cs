/*
 * Shows the print source picker in one window shared by every instance of this service, and passes
 * the user's choice to the listener given to the most recent Show.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Utils;
using BaseViewController = Elravo.UI.Mac.Views.Base.ElravoViewControllerBase;
using AppKit;
using CoreGraphics;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Print source dialog service.
    /// </summary>
    public class PrintSourceDialogService : ElravoDialogServiceBase, IPrintSourceDialogService
    {
        /// <summary>The print source dialog listener.</summary>
        private IPrintSourceDialogListener printSourceDialogListener;

        /// <summary>
        /// Created by the first Show and reused afterwards; initialDisplayFrame records the
        /// window's frame at creation so that each later Show puts the window back there.
        /// </summary>
        private static NSWindow singletonWindow = null;
        private static CGRect initialDisplayFrame;
        
        /// <summary>
        /// Show the specified listener.
        /// </summary>
        /// <param name="listener">Listener.</param>
        public void Show(IPrintSourceDialogListener listener)
        {
            this.printSourceDialogListener = listener;
            var controller = ViewUtil.CreateViewController<PrintSourceDialogViewModel, PrintSourceDialogViewController>();

            controller.ViewModel = new PrintSourceDialogViewModel(MvvmCross.Platform.Mvx.Resolve<IPrintSourceService>(), this);

            // Setup and Creation of WindowDialog
            if ( null == singletonWindow )
            {
                var dialog = new PrintSourceDialogController( controller, controller.ViewModel.Title );
                singletonWindow = dialog.Window;
                initialDisplayFrame = singletonWindow.Frame;
            }
            else
            {
                // On reuse, a new controller and view model replace the old content, and the frame
                // is reset before the window is made visible again.
                singletonWindow.ContentViewController = controller;
                singletonWindow.SetFrame(initialDisplayFrame, false, false);
                singletonWindow.IsVisible = true;
            }

            base.Show(singletonWindow, false);
        }

        public void ItemSelected(PrintSource printSource)
        {
            // The modal session is asked to stop before the listener is told, so the listener runs
            // after the dialog's modal loop has been told to end.
            AppKit.NSApplication.SharedApplication.StopModal();
            this.printSourceDialogListener.PrintSourceSelected(printSource);
        }
    }
}
