/*
 * The tray popup control. Its view model is bound to the UI dispatcher, and SwitchPopup toggles
 * the hosting Popup open or closed. On first load it hooks the main window's message loop to
 * swallow Alt+F4, and it switches the tray tooltip text whenever the popup opens or closes.
 */
using Hardcodet.Wpf.TaskbarNotification;
using Elravo.Notifier.Wpf.Properties;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;

namespace Elravo.Notifier.Wpf {
    /// <summary>
    /// Interaction logic for NotifyBalloon.xaml
    /// </summary>
    public partial class NotifyBalloon : UserControl {
        private bool firstLoading = true;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int VK_F4 = 0x73;

        public NotifyBalloon() {
            InitializeComponent();
            // Handling every balloon-closing event keeps the taskbar icon from closing the
            // balloon, so only SwitchPopup controls its visibility.
            TaskbarIcon.AddBalloonClosingHandler(this, this.OnBalloonClosing);
            this.DataContext = new NotifyBalloonViewModel(this.Dispatcher);

        }

        public void SwitchPopup() {
            // Assumes the control is hosted in a Popup, as ShowCustomBalloon arranges.
            Popup popup = (Popup)this.Parent;
            popup.IsOpen = !popup.IsOpen;
        }


        private void OnBalloonClosing(object sender, RoutedEventArgs e) {
            e.Handled = true;
        }

        private void OnLoaded(object sender, RoutedEventArgs e) {

            Popup p = (Popup)this.Parent;

            // Loaded can fire again each time the popup is shown. The flag makes sure the hook and
            // the Opened/Closed handlers are added only once.
            if (this.firstLoading) {

                HwndSource handle = (HwndSource)HwndSource.FromHwnd(new WindowInteropHelper(Application.Current.MainWindow).Handle);
                handle.AddHook(new HwndSourceHook(WndProc));
                this.firstLoading = false;
                p.Opened += Pp_Opened;
                p.Closed += Pp_Closed;
            }
        }

        private void Pp_Closed(object sender, System.EventArgs e) {
            this.SetToolTip(Properties.Resources.APP_ICON_TOOLTIP_ON_CLOSE);
        }

        private void Pp_Opened(object sender, System.EventArgs e) {
            this.SetToolTip(Properties.Resources.APP_ICON_TOOLTIP_ON_OPEN);
        }

        private void SetToolTip(string toolTip) {

            // Does nothing unless the main window is a MainWindow. notifyIcon must already have
            // been set by its Loaded handler.
            MainWindow mainwindow = Application.Current.MainWindow as MainWindow;
            if (mainwindow != null) {
                mainwindow.notifyIcon.ToolTipText = toolTip;
            }
        }

        /// <summary>
        /// Used to handle ALT+F4 keypresses
        /// </summary>
        static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {

            if (msg == WM_SYSKEYDOWN) {

                if (wParam.ToInt32() == VK_F4) {
                    // Setting handled stops the window procedure from seeing the keypress, so the
                    // window does not close.
                    handled = true;
                }
            }
            return IntPtr.Zero;
        }

        ~NotifyBalloon() {
            // Parent may be read only on the UI thread, so the finalizer thread leaves it alone.
            if (!this.Dispatcher.CheckAccess()) {
                return;
            }
            Popup p = (Popup)this.Parent;
            if (p != null) {
                p.Opened -= Pp_Opened;
                p.Closed -= Pp_Closed;
            }
        }
    }
}
