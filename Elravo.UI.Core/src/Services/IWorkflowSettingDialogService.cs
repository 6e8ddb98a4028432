using Elravo.UI.Core.ViewModels.WorkflowHandling;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Creates and shows the workflow setting dialog; ScanMode and the high end flag drive the view
    /// model.
    /// </summary>
    public interface IWorkflowSettingDialogService
    {
        /// <summary>
        ///     ダイアログを表示する
        /// </summary>
        /// <param name="isHighEndModel">ハイエンドかどうか</param>
        void Show(bool isHighEndModel);

        /// <summary>
        ///     ワークフロー設定ダイアログを表示する
        /// </summary>
        /// <param name="isHighEndModel">ハイエンド機種かどうかを指定する</param>
        /// <param name="scanMode">スキャンモードを指定する</param>
        /// <param name="listener">IWorkflowSettingViewModelListener</param>
        void CreateWorkflowViewModel(bool isHighEndModel, ScanMode scanMode,
            WorkflowSettingViewModel.IWorkflowSettingViewModelListener listener);

        /// <summary>
        /// WorkflowSettingViewModel
        /// </summary>
        WorkflowSettingViewModel WorkflowSettingViewModel { get; }
    }
}
