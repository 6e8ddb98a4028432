/*
 * Balloon content for the taskbar icon, with a view model that is given the control's dispatcher.
 * It marks balloon-closing requests as handled so the taskbar icon does not close it. On its first
 * load it hooks the main window's message processing to swallow Alt+F4. It also subscribes to
 * setting changes to refresh the icon tooltip.
 */
using H.NotifyIcon;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// NotifyBalloon.xaml about the interaction logic
    /// </summary>
    public partial class NotifyBalloon : UserControl
    {
        public NotifyBalloon()
        {
            InitializeComponent();
            TaskbarIcon.AddBalloonClosingHandler(this, OnBalloonClosing);

            DataContext = new NotifyBalloonViewModel(Dispatcher);
        }

        ~NotifyBalloon()
        {
        }

        private void OnBalloonClosing(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Loaded can fire more than once, so this flag makes sure the hook and the settings
        /// handler are added only once.
        /// </summary>
        private bool firstLoading = true;
        /// <summary>
        /// Win32 WM_SYSKEYDOWN (0x104) and the F4 virtual-key code.
        /// </summary>
        private const int WM_SYSKEYDOWN = 260;
        private const int VK_F4 = 0x73;

        private void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (firstLoading)
            {
                var handle = new WindowInteropHelper(Application.Current.MainWindow).Handle;
                var source = HwndSource.FromHwnd(handle);

                source.AddHook(WndProc);

                firstLoading = false;

                if(Application.Current is App app)
                {
                    // Any property change on the service re-evaluates the tooltip, not only a
                    // change to the show-errors-only flag.
                    app.NotifierSettingService.PropertyChanged += new PropertyChangedEventHandler((s, ev) =>
                    {
                        SetToolTip(app.NotifierSettingService.NotifierSetting.ShouldShowErrorOnly ? Properties.Resources.APP_ICON_TOOLTIP_ON_OPEN : Properties.Resources.APP_ICON_TOOLTIP_ON_CLOSE);
                    });
                }
            }
        }

        private void SetToolTip(String toolTip)
        {
            if (Application.Current.MainWindow is MainWindowView mainWindow)
            {
                mainWindow.NotifyIcon.ToolTipText = toolTip;
            }
        }

        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_SYSKEYDOWN && wParam.ToInt32() == VK_F4)
            {
                // Setting handled stops further processing of this message; all other messages
                // pass through.
                handled = true; // prevent Alt+F4
            }

            return IntPtr.Zero;
        }
    }
}
