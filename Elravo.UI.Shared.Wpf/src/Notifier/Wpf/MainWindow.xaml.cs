/*
 * Hosts the taskbar icon. Once the window is loaded it creates the icon from resources, shows the
 * shared custom balloon, attaches the tray menu view model and sets the tooltip from the
 * show-errors-only setting. The first time it is used, it also shows an information popup and
 * records that it did so. Closing the window disposes the icon.
 */
using System.ComponentModel;
using System.Resources;
using System.Windows;
using H.NotifyIcon;
using H.NotifyIcon.Core;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// MainWindow.xaml about the interaction logic
    /// </summary>
    public partial class MainWindowView : Window
    {
        public TaskbarIcon NotifyIcon;
        TrayIconMenuViewModel trayIconMenuViewModel;

        public bool ShouldShowErrorOnly
        {
            get
            {
                // Gives false when the current application is not App; the setting is read again
                // on every get.
                return (Application.Current as App)?.NotifierSettingService.NotifierSetting.ShouldShowErrorOnly ?? false;
            }
        }

        public NotifyBalloon NotifyBalloon {get; private set;}

        public MainWindowView()
        {
            InitializeComponent();

            NotifyBalloon = (Application.Current as App)?.notifyBalloon ?? new NotifyBalloon();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            NotifyIcon = (TaskbarIcon)FindResource("MyNotifyIcon");
            // H.NotifyIcon (in place of Hardcodet's) creates an icon kept in resources only when asked
            NotifyIcon.ForceCreate(false);
            NotifyIcon.ShowCustomBalloon(NotifyBalloon, System.Windows.Controls.Primitives.PopupAnimation.Slide, 1000);
            NotifyIcon.MenuActivation = PopupActivationMode.RightClick;

            NotifyIcon.DataContext = new TrayIconMenuViewModel();

            // create information popup from first execution
            App app = Application.Current as App;
            // Comparing the nullable result with false skips the popup when app is null; the flag
            // is saved at once so later loads skip it.
            if (app?.NotifierSettingService.NotifierSetting.IsInformationDisplayed == false)
            {
                (NotifyBalloon.DataContext as NotifyBalloonViewModel)?.CreateInformationPopup(DisplayStringManager.GetString("APP_INFORMATION_MESSAGE_BODY"),
                                                                                               DisplayStringManager.GetString("APP_INFORMATION_MESSAGE_NOTICE"));
                app.NotifierSettingService.NotifierSetting.IsInformationDisplayed = true;
                app.NotifierSettingService.SaveNotifierSetting();
            }

            NotifyIcon.ToolTipText = ShouldShowErrorOnly ? DisplayStringManager.GetString("APP_ICON_TOOLTIP_ON_OPEN") 
                                                         : DisplayStringManager.GetString("APP_ICON_TOOLTIP_ON_CLOSE");
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if(NotifyIcon != null)
            {
                // Disposing removes the icon from the taskbar; the field is still null if the
                // window closes before Window_Loaded has run.
                NotifyIcon.Dispose();
            }

            base.OnClosing(e);
        }
    }
}
