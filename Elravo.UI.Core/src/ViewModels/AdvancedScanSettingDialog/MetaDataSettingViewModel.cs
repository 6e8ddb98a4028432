/*
 * Metadata page of the advanced scan settings dialog, a thin wrapper that keeps the three setting
 * objects on the base class and forwards its work to a MetadataDetailViewModel built over the same
 * settings. Reading the result, Reset and Update each pass straight through to that child, while
 * Notify publishes this page itself in an update message.
 */
using MvvmCross.Core.ViewModels;
using Newtonsoft.Json;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog
{
    /// <summary>TwainScanViewでメタデータ設定を行うためのViewModel</summary>
    public class MetaDataSettingViewModel : AdvancedScanSettingViewModelBase
    {
        public MetadataDetailViewModel MetadataDetailViewModel { get; private set; }

        public MetaDataSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            this.CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            // The child gets the same capability, current and default setting objects as this
            // page.
            MetadataDetailViewModel = new MetadataDetailViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
        }

        public override UIScanDisplaySetting GetUIScanDisplaySetting(
            UIScanDisplaySetting uiScanDisplaySetting)
        {
            var newSetting = uiScanDisplaySetting;
            // The child fills in the passed setting and its return value is handed back unchanged.
            newSetting = MetadataDetailViewModel.GetUIScanDisplaySetting(newSetting);
            return newSetting;
        }

        #region メッセージ

        public override void Notify()
        {
            PublishMessage(new UpdateAdvancedScanSettingViewModelMessage(this));
        }

        #endregion //メッセージ

        /// <summary>詳細設定の初期化</summary>
        /// <param name="newSetting">設定値</param>
        /// <param name="CurrentlySelected">表示中かどうか。表示中の場合、属性欄の再計算を行わずに表示する。</param>
        public override void Reset(UIScanDisplaySetting newSetting, bool CurrentlySelected)
        {
            // Only the new setting is forwarded; CurrentlySelected is not passed on.
            MetadataDetailViewModel.Reset(newSetting);
        }

        /// <summary>再計算が必要な項目かの判定し、必要があれば詳細設定の一部を更新します。</summary>
        /// <param name="validity"></param>
        /// <param name="newSetting">設定値</param>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Both the validity and the new setting go to the child unchanged.
            MetadataDetailViewModel.Update(validity, newSetting);
        }
    }
}
