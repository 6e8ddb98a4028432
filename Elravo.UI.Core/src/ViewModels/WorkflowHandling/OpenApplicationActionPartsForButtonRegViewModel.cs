/*
 * Open-application output part for the button-registration screen. The constructor passes the
 * device context and mode to the base, with null as the base's third argument. When the view
 * loads, a part without a setting container gets a default open-application one. A part that
 * already holds one, for example after LoadWorkflow set it, refreshes its file-save setting view
 * model from it. LoadedCompleted is set in either case.
 */
using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.Threading.Tasks;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    public class OpenApplicationActionPartsForButtonRegViewModel : OpenApplicationActionPartsViewModel
    {
        /// <param name="deviceContext">thisで利用出来る DeviceContext</param>
        /// <param name="mode">動作モード(->ButtonRegistration)</param>
        /// <param name="page">画面表示の起点ページ</param>
        public OpenApplicationActionPartsForButtonRegViewModel(DeviceContext deviceContext, WorkflowMode mode, CurrentPage page = CurrentPage.Workflow) : base(deviceContext, mode, null)
        {
        }

        /// <summary>
        /// 画面構築完了時の処理
        /// </summary>
        public override async Task OnViewLoaded(WorkflowMode mode, bool isReloadOutput = false)
        {
            // The default branch skips UpdateFileSaveSettingViewModel, which runs only for an
            // existing container.
            if (WorkflowActionSettingContainer == null)
            {
                WorkflowActionSettingContainer = ValueObjects.WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.OPEN_APPLICATION);
            }
            else
            {
                UpdateFileSaveSettingViewModel();
            }

            this.LoadedCompleted = true;
        }
    }
}
