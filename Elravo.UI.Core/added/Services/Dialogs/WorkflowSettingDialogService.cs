// Written from its callers (home screen, workflow management, button registration, workflow parts): the workflow
// setting dialog (create or edit a workflow).
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Show opens a new WorkflowSettingViewModel modally (the view model closes it through its close action).
    /// CreateWorkflowViewModel builds one without opening it, for the screens that embed it (button registration).
    /// </summary>
    public class WorkflowSettingDialogService : IWorkflowSettingDialogService
    {
        private static readonly IViewModelDialogHost host = Mvx.Resolve<IViewModelDialogHost>();

        public WorkflowSettingViewModel WorkflowSettingViewModel { get; private set; }

        public void Show(bool isHighEndModel)
        {
            WorkflowSettingViewModel = new WorkflowSettingViewModel(() => host.Close(), isHighEndModel);
            host.ShowDialog(WorkflowSettingViewModel);
        }

        public void CreateWorkflowViewModel(bool isHighEndModel, ScanMode scanMode, WorkflowSettingViewModel.IWorkflowSettingViewModelListener listener)
        {
            WorkflowSettingViewModel = new WorkflowSettingViewModel(() => host.Close(), isHighEndModel, scanMode, listener);
        }
    }
}
