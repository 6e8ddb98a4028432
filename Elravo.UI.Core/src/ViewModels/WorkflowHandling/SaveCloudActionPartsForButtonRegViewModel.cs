/*
 * Save-to-cloud output part for the button-registration screen, built with the device context, the
 * mode and null as the base's third argument. On view load, a part with no setting container gets
 * a default save-to-cloud one. An existing container instead refreshes the file-save setting view
 * model and sets the large action icon for the cloud service it has selected. LoadedCompleted is
 * set either way.
 */
using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.Threading.Tasks;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    public class SaveCloudActionPartsForButtonRegViewModel : SaveCloudActionPartsViewModel
    {
        /// <param name="deviceContext">thisで利用出来る DeviceContext</param>
        /// <param name="mode">動作モード(->ButtonRegistration)</param>
        /// <param name="page">画面表示の起点ページ</param>
        public SaveCloudActionPartsForButtonRegViewModel(DeviceContext deviceContext, WorkflowMode mode, CurrentPage page = CurrentPage.Workflow) : base(deviceContext, mode, null)
        {
        }

        /// <summary>
        /// 画面構築完了時の処理
        /// </summary>
        public override async Task OnViewLoaded(WorkflowMode mode, bool isReloadOutput = false)
        {
            if (WorkflowActionSettingContainer == null)
            {
                WorkflowActionSettingContainer = ValueObjects.WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionType.SAVE_TO_CLOUD);
            }
            else
            {
                UpdateFileSaveSettingViewModel();
                // Set only for an existing container, because a default one gives no selected
                // service to look the icon up by.
                ActionImagePath = displayIconService.GetCloudLargeIcon(WorkflowActionSettingContainer.SelectedCloudServiceType);
            }

            this.LoadedCompleted = true;
        }
    }
}
