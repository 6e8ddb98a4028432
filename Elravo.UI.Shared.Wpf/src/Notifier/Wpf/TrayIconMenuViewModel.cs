/*
 * Supplies the tray menu's localized captions and a notification toggle that mirrors the app's
 * notifier setting, true when the error-only setting is off.
 */
namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// TrayIconMenu ViewModel
    /// </summary>
    public class TrayIconMenuViewModel : PropertyChangedBase
    {
        /// <summary>
        /// 通知を表示するかどうか
        /// </summary>
        public bool ShouldShowNotification
        {
            get
            {
                if (System.Windows.Application.Current is App app)
                {
                    // Read from the setting on every get, so nothing is cached here; false when
                    // Application.Current is not an App.
                    return !app.NotifierSettingService.NotifierSetting.ShouldShowErrorOnly;
                }

                return false;
            }
            // The assigned value is discarded; setting the property only raises PropertyChanged so
            // bindings call the getter again.
            private set
            {
                NotifyPropertyChanged(nameof(ShouldShowNotification));
            }
        }

        /// <summary>
        /// 通知を表示メニューの表示メッセージ
        /// </summary>
        public string ShouldShowNotificationMenuMessage
        {
            get
            {
                return DisplayStringManager.GetString("APP_DISPLAY_NOTIFICATION_MENU_MESSAGE");
            }
        }

        /// <summary>
        /// 終了メニューの表示メッセージ
        /// </summary>
        public string ExitMenuMessage
        {
            get
            {
                return DisplayStringManager.GetString("APP_EXIT_MENU_MESSAGE");
            }
        }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public TrayIconMenuViewModel()
        {
            if (System.Windows.Application.Current is App app)
            {
                // Any setting change, whatever property it names, re-raises the notification.
                app.NotifierSettingService.PropertyChanged += (s, ev) =>
                {
                    ShouldShowNotification = !app.NotifierSettingService.NotifierSetting.ShouldShowErrorOnly;
                };
            }
        }
    }
}
