using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Workflow import and export checks and updates, keyed on device info.
    /// </summary>
    public interface IWorkflowImportExportService
    {
        /// <summary>
        ///     ワークフローのインポートが必要かどうか
        /// </summary>
        /// <param name="deviceInfo">本体情報</param>
        /// <param name="workflow">ワークフロー</param>
        /// <returns>インポートが必要かどうか</returns>
        bool ShouldImportWorkflow(DeviceInfoCapability deviceInfo, Workflow workflow);

        /// <summary>
        ///     ワークフローがすでに登録されているかどうかを判定する
        /// </summary>
        /// <param name="deviceInfo">本体情報</param>
        /// <param name="settingStoreToXMLService">設定XML</param>
        /// <param name="settingStoreService">SettingStore</param>
        /// <param name="workflow">ワークフロー</param>
        /// <returns>ワークフローが登録済みかどうか</returns>
        bool IsAlreadyImported(DeviceInfoCapability deviceInfo, ISettingStoreToXMLService settingStoreToXMLService,
            ISettingStoreService settingStoreService, Workflow workflow);

        /// <summary>
        ///     インポートワークフロー更新
        /// </summary>
        /// <param name="deviceInfo">本体情報</param>
        /// <param name="workflow">ワークフロー</param>
        /// <param name="file">ファイル情報</param>
        /// <returns>ファイル情報のみ更新されたワークフローとアイコン画像のみ更新されたワークフロー、ファイル情報とアイコン画像の両方更新されたワークフロー</returns>
        ImportWorkflowResult UpdateImportWorkflow(DeviceInfoCapability deviceInfo, Workflow workflow, IFile file);

        /// <summary>
        ///     エクスポートワークフロー更新
        /// </summary>
        /// <param name="workflow">ワークフロー</param>
        /// <param name="isPushWorkflow">プッシュワークフローかどうか</param>
        /// <returns>更新されたワークフロー</returns>
        Workflow UpdateExportWorkflow(Workflow workflow, bool isPushWorkflow);
    }
}
