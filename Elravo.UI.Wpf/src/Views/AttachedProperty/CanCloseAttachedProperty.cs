/*
 * Keeps the window that contains an element from being closed by the user when this attached bool
 * is set to false on that element. The change callback wires two Loaded handlers: one clears the
 * system-menu style bit through the user32 window-long calls, and the other adds a message hook
 * that swallows Alt+F4. Both handlers look up the hosting Window and its native handle when the
 * element loads.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AttachedProperty
{
    public class CanCloseAttachedProperty
    {

        /// <summary>
        /// Index passed to GetWindowLong and SetWindowLong to read and write the window style bits.
        /// </summary>
        private static readonly int GWL_STYLE = -16;

        /// <summary>
        /// Style bit for the title-bar system menu; clearing it also removes the close button.
        /// </summary>
        private static readonly int WS_SYSMENU = 0x80000;

        /// <summary>
        /// Windows sends this message for keys pressed while Alt is held, so together with VK_F4 it
        /// means Alt+F4.
        /// </summary>
        private static readonly int WM_SYSKEYDOWN = 0x104;

        private static readonly int VK_F4 = 0x73;

        public static readonly DependencyProperty CanCloseProperty =
            DependencyProperty.RegisterAttached("CanClose", typeof(bool), typeof(bool), new PropertyMetadata(true, CanClosePropertyChanged));

        [DllImport("user32", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(System.IntPtr hWnd, int nIndex);

        [DllImport("user32", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(System.IntPtr hWnd, int nIndex, int dwLong);

        public static bool GetCanClose(DependencyObject obj)
        {
            return (bool)obj.GetValue(CanCloseProperty);
        }

        public static void SetCanClose(DependencyObject obj, bool value)
        {
            obj.SetValue(CanCloseProperty, value);
        }

        /// <summary>
        /// Setting the property to false only subscribes to Loaded, so the effects start when the
        /// element next loads. Setting it to true detaches the handlers but leaves any style change
        /// or hook that was already applied.
        /// </summary>
        private static void CanClosePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var target = sender as FrameworkElement;
            if ((bool)e.NewValue)
            {
                target.Loaded -= PreventKeybordShortcutHookHandler;
                target.Loaded -= PriventSystemMenuHandler;
            }
            else
            {
                target.Loaded += PreventKeybordShortcutHookHandler;
                target.Loaded += PriventSystemMenuHandler;
            }
        }

        private static void PriventSystemMenuHandler(object sender, RoutedEventArgs e)
        {
            var hWnd = GetWindowHandle((DependencyObject)sender);
            var style = GetWindowLong(hWnd, GWL_STYLE);
            style &= ~WS_SYSMENU;
            SetWindowLong(hWnd, GWL_STYLE, style);
        }

        private static void PreventKeybordShortcutHookHandler(object sender, RoutedEventArgs e)
        {

            //ウィンドウにフックを仕掛けてF4を無効にする
            HwndSource
                .FromHwnd(GetWindowHandle((DependencyObject)sender))
                .AddHook(new HwndSourceHook(WndProc));
        }

        private static Window GetWindow(DependencyObject sender)
        {
            return System.Windows.Window.GetWindow(sender);
        }

        private static System.IntPtr GetWindowHandle(DependencyObject sender)
        {
            return new WindowInteropHelper(GetWindow(sender)).Handle;
        }

        /// <summary>
        /// Marks Alt+F4 as handled so the window never acts on it; every other message passes on
        /// unhandled.
        /// </summary>
        private static System.IntPtr WndProc(System.IntPtr hwnd, int msg, System.IntPtr wParam, System.IntPtr lParam, ref bool handled)
        {
            if (msg == WM_SYSKEYDOWN && wParam.ToInt32() == VK_F4)
            {
                //F4を潰す
                handled = true;
            }
            return System.IntPtr.Zero;
        }
    }
}
