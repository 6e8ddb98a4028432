/*
 * Shows a spinning-indicator dialog with a message and keeps that dialog's view model so the
 * message can be changed while the dialog is open; Show must run before UpdateMessage.
 */
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Utils;
using BaseViewController = Elravo.UI.Mac.Views.Base.ElravoViewControllerBase;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Services
{
    public class CircleIndicatorDialogService : ElravoDialogServiceBase, ICircleIndicatorDialogService
    {
        // Member //

        /// <summary>
        /// CircleIndicator ViewModel of the dialog shown last.
        /// </summary>
        private CircleIndicatorDialogViewModel vm;

        public void Show(string message)
        {
            var dialog = new CircleIndicatorDialogController();
            var controller = ViewUtil.CreateViewController<CircleIndicatorDialogViewModel, CircleIndicatorDialogViewController>();
            controller.ViewModel = new CircleIndicatorDialogViewModel(message);
            // The view model is read back from the controller so that later UpdateMessage calls
            // change the same view model the shown view was given.
            this.vm = (CircleIndicatorDialogViewModel)controller.ViewModel;
            dialog.ContentViewController = controller;
            var window = dialog.Window;

            this.Show(window, true);
        }

        public void UpdateMessage(string message)
        {
            this.vm.Message = message;
        }
    }
}
