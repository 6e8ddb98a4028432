using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Services
{
    public class CircleIndicatorDialogService : ElravoDialogServiceBase, ICircleIndicatorDialogService
    {
        private CircleIndicatorDialogViewModel vm;

        /// <summary>
        /// Nothing is marshalled here, so callers must be on the main thread. releasedWhenClosed
        /// passes through to the base Show.
        /// </summary>
        public void Show(string message, bool releasedWhenClosed = true)
        {
            var window = new CircleIndicatorDialogController();

            var viewController = ViewUtil.CreateViewController<CircleIndicatorDialogViewModel, CircleIndicatorDialogViewController>();
            viewController.ViewModel = new CircleIndicatorDialogViewModel(message);
            vm = (CircleIndicatorDialogViewModel)viewController.ViewModel;

            window.ContentViewController = viewController;
            var appKitWindow = window.Window;
            Show(appKitWindow, releasedWhenClosed);
        }
        /// <summary>
        /// Needs Show to have run first, since vm is set only there. Updates always target the
        /// latest indicator.
        /// </summary>
        public void UpdateMessage(string message)
        {
            vm.Message = message;
        }
        public void SetIsCompleted(bool isCompleted)
        {
            vm.IsCompleted = isCompleted;
        }
    }
}
