/*
 * Shows the workflow-template selection dialog. Show stores the listener, builds the view
 * controller with a view model that receives this service, wraps them in a dialog controller and
 * shows its window. GetListener returns that listener, and returns null until Show has run once.
 * Each Show replaces both the stored listener and the stored view model.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;

namespace Elravo.UI.Mac.Services {
    public class SelectWorkflowTemplateDialogService : ElravoDialogServiceBase, ISelectWorkflowTemplateDialogService {
        private ISelectWorkflowTemplateDialogListener listener;
        private SelectWorkflowTemplateDialogViewModel vm;

        /// <summary>
        /// constructor
        /// </summary>
        public SelectWorkflowTemplateDialogService() {
            // none
        }

        /// <summary>
        /// GetListener
        /// </summary>
        public ISelectWorkflowTemplateDialogListener GetListener() {
            return listener;
        }

        /// <summary>
        /// Show
        /// </summary>
        public void Show(ISelectWorkflowTemplateDialogListener listener) {
            this.listener = listener;

            // Viewを作る
            var contentViewController = ViewUtil.CreateViewController<SelectWorkflowTemplateDialogViewModel,
                SelectWorkflowTemplateDialogViewController>();

            // ViewModelに依存性を注入する
            contentViewController.ViewModel = new SelectWorkflowTemplateDialogViewModel(this);
            vm = contentViewController.ViewModel;

            var controller = new SelectWorkflowTemplateDialogController(contentViewController,
                Resources.PCL.OEM.Strings.Resources.INF_RECOMMENDED_INFORMATION_WINDOWTITLE);

            var window = controller.Window;
            // The window title comes from the view model and is set after the controller has been
            // built with the resource title string.
            window.Title = vm.Title;
            Show(window, true);
        }
    }
}
