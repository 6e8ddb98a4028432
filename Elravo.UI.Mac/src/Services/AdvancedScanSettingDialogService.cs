/*
 * Opens the advanced scan settings dialog and keeps the caller's listener for GetListener. Show
 * builds the view controller and attaches a view model made from the capabilities, the current and
 * default settings, the settings panel, the initial category and, when available, the device
 * information. It then picks a window title from the preset type and displays the window through
 * the base class. Each Show call replaces the stored listener.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.AdvancedScanSettingDialog;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// 高機能スキャン設定ダイアログ サービスのMacの実装です
    /// </summary>
    public class AdvancedScanSettingDialogService : ElravoDialogServiceBase, IAdvancedScanSettingDialogService
    {
        /// <summary>
        /// ダイアログ処理の処理結果を通知するリスナー
        /// </summary>
        private IAdvancedScanSettingDialogListener listener;

        /// <summary>
        /// ダイアログ処理の処理結果を通知するリスナーを取得します
        /// </summary>
        /// <returns>リスナー</returns>
        public IAdvancedScanSettingDialogListener GetListener()
        {
            // Returns the listener from the most recent Show call, or null if Show has not run.
            return this.listener;
        }

        /// <summary>
        /// ダイアログを表示します
        /// </summary>
        /// <param name="listener">ダイアログ処理の処理結果を通知するリスナー</param>
        /// <param name="capabilities">スキャン機能</param>
        /// <param name="currentSettings">現在のスキャン設定値</param>
        /// <param name="defaultUISetting">規格適合とされているスキャン設定値</param>
        /// <param name="scanParametersPanelViewModel">スキャン設定パネル</param>
        /// <param name="presetSettingType">プリセットの設定タイプ</param>
        /// <param name="initCategory">初期カテゴリ</param>
        /// <param name="scanMode">ダイアログが表示されている画面種別</param>
        public void Show(IAdvancedScanSettingDialogListener listener, UIScanDisplayCapability capabilities,
            UIScanDisplaySetting currentSettings, UIScanDisplaySetting defaultUISetting,
            ScanParametersPanelViewModel scanParametersPanelViewModel, PresetSettingType presetSettingType,
            AdvancedScanSettingCategory initCategory, ScanMode scanMode)
        {
            // Stays null unless the listener is itself a ScanParametersPanelViewModel; otherwise
            // the view model receives null for the device information.
            DeviceInfoCapability deviceInfoCapability = null;
            //リスナーの設定
            this.listener = listener;
            //viewMOdelの生成とダイアログListのセット設定
            var viewController = ViewUtil.CreateViewController<AdvancedScanSettingViewModel, AdvancedScanSettingDialogViewController>();
            if(listener is ScanParametersPanelViewModel)
            {
                deviceInfoCapability = (listener as ScanParametersPanelViewModel).DeviceInfoCapability;
            }
            viewController.ViewModel = new AdvancedScanSettingViewModel(this, capabilities, currentSettings, defaultUISetting, scanParametersPanelViewModel, deviceInfoCapability, initCategory);

            string windowTitle = string.Empty;
            // ウィンドウのタイトルを設定
            switch (presetSettingType)
            {
                // Photo and Document presets build the title as "<all settings> - <preset>: <photo
                // or document>" from the localized resources.
                case PresetSettingType.Photo: // 写真
                    windowTitle = Resources.PCL.OEM.Strings.Resources.APP_ALLSETTING_FUNCTION + " - " + Resources.PCL.OEM.Strings.Resources.SCN_SCAN_PRESET + ": " + Resources.PCL.OEM.Strings.Resources.PRT_PRINT_PHOTO_FUNCTION;
                    break;
                case PresetSettingType.Document: // 文書
                    windowTitle = Resources.PCL.OEM.Strings.Resources.APP_ALLSETTING_FUNCTION + " - " + Resources.PCL.OEM.Strings.Resources.SCN_SCAN_PRESET + ": " + Resources.PCL.OEM.Strings.Resources.PRT_PRINT_DOCUMENT_FUNCTION;
                    break;
                // Any value not listed here falls through to the plain advanced settings title,
                // the same as the AdvancedScan preset.
                case PresetSettingType.AdvancedScan: // 詳細スキャン
                default:
                    windowTitle = Resources.PCL.OEM.Strings.Resources.APP_ALLSETTING_WINDOWTITLE;
                    break;
            }

            // The controller is built around the view controller and the chosen title, and the
            // base class shows its Window.
            var controller = new AdvancedScanSettingDialogController(viewController, windowTitle);
            // ダイアログを表示
            base.Show(controller.Window, true);
        }
    }
}
