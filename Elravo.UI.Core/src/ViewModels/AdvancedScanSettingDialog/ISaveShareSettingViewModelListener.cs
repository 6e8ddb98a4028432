using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.Services.Cloud;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog
{
    /// <summary>
    /// Class ISaveShareSettingViewModelListener.
    /// 
    /// ファイル送信・保存画面リスナーインターフェース
    /// </summary>
    public interface ISaveShareSettingViewModelListener
    {
        /// <summary>
        /// Called when [changed selected workflow action template].
        /// 
        /// ファイル送信・保存選択種別が変更された時に
        /// </summary>
        /// <param name="actionType">Type of the action.</param>
        void OnChangedSelectedWorkflowActionTemplate(WorkflowActionType actionType);

        /// <summary>
        /// Called when [changed save share setting].
        /// 
        /// ファイル送信・保存設定が変更された時に
        /// </summary>
        void OnChangedSaveShareSetting();
    }
}
