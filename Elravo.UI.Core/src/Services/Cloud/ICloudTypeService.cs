using System.Collections.Generic;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.Services.Cloud
{
    /// <summary>
    /// Defines Cloud types logic.
    /// 
    /// クラウドタイプサービスインターフェース
    /// </summary>
    public interface ICloudTypeService
    {
        /// <summary>
        /// For listing cloud type at radio button in smart wf configuration setting.
        /// 
        /// 対応する CloudServiceType の一覧を取得します
        /// </summary>
        /// <param name="isOutlookService">
        /// Whether this feature is outlook-related feature.
        /// 
        /// Outlook 対応製品で Outlook 固有の動作を取る場合は true、それ以外は false を渡します
        /// </param>
        /// <returns>IEnumerable of CloudServiceType</returns>
        IEnumerable<CloudServiceType> GetSupportedCloudTypes(bool isOutlookService = false);

        /// <summary>
        /// Show dialog for select cloud service type.
        /// 
        /// Cloud stype type selection dialog
        /// </summary>
        /// <param name="vm">SaveCloudActionSettingViewModel</param>
        /// <returns>True if dialog showing</returns>
        bool ShowCloudServiceSelectionDialog(SaveCloudActionSettingViewModel vm);

        /// <summary>
        /// Occur when OK tapped on CloudSettingDialog or SmartWFStartPage.
        /// 
        /// クラウド選択画面で Ok が押下時に動作する処理
        /// </summary>
        void OnCloudServiceSelected();
    }
}
