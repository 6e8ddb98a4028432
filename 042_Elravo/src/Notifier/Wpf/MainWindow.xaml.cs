/*
 * Hosts the tray icon resource and opens the notification balloon from it as a sliding custom
 * balloon once the window has loaded. The icon is disposed when the window closes.
 */
using Hardcodet.Wpf.TaskbarNotification;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public NotifyBalloon NotifyBalloon { get; private set; }

        public TaskbarIcon notifyIcon;

        public MainWindow() {
            InitializeComponent();
            this.NotifyBalloon = new NotifyBalloon();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            notifyIcon = (TaskbarIcon)FindResource("MyNotifyIcon");
            // The 1000 ms timeout does not hide the balloon, because NotifyBalloon marks the
            // closing event handled.
            notifyIcon.ShowCustomBalloon(this.NotifyBalloon, PopupAnimation.Slide, 1000);
        }

        protected override void OnClosing(CancelEventArgs e) {
            if (notifyIcon != null) {
                notifyIcon.Dispose();
            }
            base.OnClosing(e);
        }
    }
}
