/*
 * Save-local output part for the button-registration screen, built with the device context, the
 * mode and null as the base's third argument. Unlike the other output parts, its default setting
 * container also gets an output directory. That directory is navigationDataStore.DefaultOutputDir,
 * applied to every file type. The file-save setting view model is refreshed on every load, whether
 * the container is new or came from LoadWorkflow.
 */
using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.Threading.Tasks;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    public class SaveLocalActionPartsForButtonRegViewModel : SaveLocalActionPartsViewModel
    {
        /// <param name="deviceContext">thisで利用出来る DeviceContext</param>
        /// <param name="mode">動作モード(->ButtonRegistration)</param>
        /// <param name="page">画面表示の起点ページ</param>
        public SaveLocalActionPartsForButtonRegViewModel(DeviceContext deviceContext, WorkflowMode mode, CurrentPage page = CurrentPage.Workflow) : base(deviceContext, mode, null)
        {
        }

        /// <summary>
        /// 画面構築完了時の処理
        /// </summary>
        public override async Task OnViewLoaded(WorkflowMode mode, bool isReloadOutput = false)
        {
            // Only an absent container is replaced; one set by LoadWorkflow keeps its own
            // directories.
            if (WorkflowActionSettingContainer == null)
            {
                WorkflowActionSettingContainer = CreateDefaultWorkFlowActionSettingWithOutputDir(FileActionType.SAVE_TO_LOCAL);
            }
            // Runs for both new and existing containers, so a default container is shown straight
            // away.
            UpdateFileSaveSettingViewModel();

            LoadedCompleted = true;
        }

        /// <summary>
        /// Starts from the standard default for the given type and then writes DefaultOutputDir
        /// into the output directory of every file type in it.
        /// </summary>
        public WorkflowActionSettingContainer CreateDefaultWorkFlowActionSettingWithOutputDir(FileActionType type)
        {
            WorkflowActionSettingContainer result;
            result = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(type);
            result.UpdateFileSaveSettingOutputDirectoryToAllFileType(navigationDataStore.DefaultOutputDir);
            return result;
        }
    }
}
