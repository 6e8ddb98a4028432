/*
 * Opens the advanced scan settings window as a modal dialog and keeps a reference so it can be
 * closed again. Show stores the listener first, builds the window through CreateWindow, sets a
 * title from the preset type and blocks in ShowDialog. Dismiss closes the stored window, which
 * ends that blocking call. CreateWindow reads the listener back through the service, so the
 * listener must be stored before the window is created.
 */
using System.Linq;
using System.Windows;
using MahApps.Metro.Controls;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Wpf.Properties;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// アドバンスドスキャン設定画面を表示するためのサービスクラスです。
    /// </summary>
    public class AdvancedScanSettingDialogService : IAdvancedScanSettingDialogService
    {
        /// <summary>リスナー</summary>
        private IAdvancedScanSettingDialogListener listener;

        /// <summary>
        /// This holds the window from the latest Show call, and Dismiss closes it.
        /// </summary>
        private Window window;

        /// <summary>
        /// ダイアログを閉じる。
        /// </summary>
        public void Dismiss()
        {
            window.Close();
        }

        /// <summary>
        /// リスナーを取得する。
        /// </summary>
        /// <returns>リスナー</returns>
        public IAdvancedScanSettingDialogListener GetListener()
        {
            return this.listener;
        }

        /// <summary>
        /// ダイアログを表示する。
        /// </summary>
        /// <param name="listener">リスナー</param>
        /// <param name="capabilities">スキャン能力</param>
        /// <param name="currentSettings">現在のスキャン設定値</param>
        /// <param name="mode">一覧画面の表示モード</param>
        /// <param name="presetSettingType">編集モード</param>
        public void Show(IAdvancedScanSettingDialogListener listener,
                         UIScanDisplayCapability capabilities,
                         UIScanDisplaySetting currentSettings, 
                         UIScanDisplaySetting defaultUISetting,
                         ScanParametersPanelViewModel scanParametersPanelViewModel,
                         PresetSettingType presetSettingType,
                         AdvancedScanSettingCategory initCategory,
                         ScanMode scanMode)
        {
            this.listener = listener;

            // This must come after the listener assignment above: CreateWindow takes the device
            // capability from GetListener() and would otherwise see the previous listener or null.
            this.window = CreateWindow(this, capabilities, currentSettings, defaultUISetting, scanParametersPanelViewModel, initCategory);

            // ウィンドウの表示
            switch (presetSettingType)
            {
                // Photo and Document presets get a title of the form "all settings - preset:
                // kind", and every other preset type shows only the all-settings text.
                case PresetSettingType.Photo:
                    this.window.Title = string.Format("{0} - {1}: {2}", Resources.APP_ALLSETTING_FUNCTION, Resources.SCN_SCAN_PRESET, Resources.PRT_PRINT_PHOTO_FUNCTION);
                    break;

                case PresetSettingType.Document:
                    this.window.Title = string.Format("{0} - {1}: {2}", Resources.APP_ALLSETTING_FUNCTION, Resources.SCN_SCAN_PRESET, Resources.PRT_PRINT_DOCUMENT_FUNCTION);
                    break;

                default:
                    this.window.Title = string.Format("{0}", Resources.APP_ALLSETTING_FUNCTION);
                    break;
            }

            // This call blocks until the window closes, for example through Dismiss.
            this.window.ShowDialog();
        }

        private static Window CreateWindow(IAdvancedScanSettingDialogService service, UIScanDisplayCapability capabilities, UIScanDisplaySetting currentSettings, UIScanDisplaySetting defaultUISetting, ScanParametersPanelViewModel scanParametersPanelViewModel, AdvancedScanSettingCategory initCategory)
        {
            // This stays null unless the listener is a ScanParametersPanelViewModel, and in that
            // case the view model gets null for the device capability.
            DeviceInfoCapability deviceInfoCapability = null;
            if (service.GetListener() is ScanParametersPanelViewModel)
            {
                deviceInfoCapability = ((ScanParametersPanelViewModel)service.GetListener()).DeviceInfoCapability;
            }
            // The owner is the single active window. SingleOrDefault returns null when no window
            // is active and throws when several are.
            return new AdvancedScanSettingDialogView()
            {
                DataContext = new AdvancedScanSettingViewModel(service, capabilities, currentSettings, defaultUISetting, scanParametersPanelViewModel, deviceInfoCapability, initCategory),
                Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive),
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
        }
    }
}
