/*
 * Shows the workflow guidance dialog. Show stores the listener that GetListener later returns,
 * which is null before the first Show. It then builds the view controller with a view model that
 * receives this service and the two flags, keeps that view model in a field, and shows the window.
 * Each Show replaces both the stored listener and the stored view model.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;

namespace Elravo.UI.Mac.Services {
    public class WorkflowGuidanceDialogService : ElravoDialogServiceBase, IWorkflowGuidanceDialogService {
        private IWorkflowGuidanceDialogListener listener;
        private WorkflowGuidanceDialogViewModel vm;

        /// <summary>
        /// constructor
        /// </summary>
        public WorkflowGuidanceDialogService() {
            // none
        }

        /// <summary>
        /// GetListener
        /// </summary>
        public IWorkflowGuidanceDialogListener GetListener() {
            return listener;
        }

        /// <summary>
        /// Show
        /// </summary>
        public void Show(IWorkflowGuidanceDialogListener listener, bool canControlShowNextTime,
            bool canCreateWorkflow) {
            this.listener = listener;

            // Viewを作る
            var contentViewController = ViewUtil.CreateViewController<WorkflowGuidanceDialogViewModel,
                WorkflowGuidanceDialogViewController>();

            // ViewModelに依存性を注入する
            contentViewController.ViewModel =
                new WorkflowGuidanceDialogViewModel(this, canControlShowNextTime, canCreateWorkflow);
            vm = contentViewController.ViewModel;

            // The controller receives the same recommended-information title resource as the
            // workflow template dialog.
            var controller =
                new WorkflowGuidanceDaialogController(contentViewController,
                    Resources.PCL.OEM.Strings.Resources.INF_RECOMMENDED_INFORMATION_WINDOWTITLE);

            var window = controller.Window;
            Show(window, true);
        }
    }
}
