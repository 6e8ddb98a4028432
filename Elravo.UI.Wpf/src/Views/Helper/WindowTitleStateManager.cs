/*
 * Switches MetroWindow chrome between active and inactive looks. The title text color comes from a
 * brush in the shared color style dictionary. The close, maximize/restore and minimize buttons are
 * enabled or disabled together, except for three dialog types that keep theirs. Two helpers list
 * the windows owned by a window or by the application, leaving out glow windows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

using MahApps.Metro.Controls;

using Elravo.UI.Wpf.Views.CopyView.CopyPartView;

namespace Elravo.UI.Wpf.Views.Helper
{
    public class WindowTitleStateManager
    {
        public static void VaryToActive(MetroWindow window)
        {
            if (window == null)
            {
                return;
            }

            window.TitleForeground = GetResourceBrush("ActiveWindowTitleForegroundBrush");

            if (ShouldHandleWindowButton(window))
            {
                window.IsCloseButtonEnabled = true;
                window.IsMaxRestoreButtonEnabled = true;
                window.IsMinButtonEnabled = true;
            }
        }

        public static void VaryToNonActive(MetroWindow window)
        {
            if (window == null)
            {
                return;
            }

            window.TitleForeground = GetResourceBrush("NonActiveWindowTitleForegroundBrush");
            if (ShouldHandleWindowButton(window))
            {
                window.IsCloseButtonEnabled = false;
                window.IsMaxRestoreButtonEnabled = false;
                window.IsMinButtonEnabled = false;
            }
        }

        /// <summary>
        /// Exact type comparison drops GlowWindow instances but would keep any subclass of it.
        /// </summary>
        public static IEnumerable<Window> GetOwnedWindows(Window window)
        {
            return window
                .OwnedWindows
                .OfType<Window>()
                .Where(w => w.GetType() != typeof(GlowWindow));
        }

        public static IEnumerable<Window> GetOwnedWindows(Application app)
        {
            return app
                .Windows
                .OfType<Window>()
                .Where(w => w.GetType() != typeof(GlowWindow));
        }


        /// <summary>
        /// Loads ColorStyle.xaml into a new ResourceDictionary on every call and looks up the key;
        /// a missing key or a value that is not a SolidColorBrush yields null.
        /// </summary>
        public static SolidColorBrush GetResourceBrush(string key)
        {
            var brush = new ResourceDictionary()
            {
                Source = new System.Uri("pack://application:,,,/Resources/Style/ColorStyle.xaml", System.UriKind.RelativeOrAbsolute)
            }[key] as SolidColorBrush;
            return brush;
        }

        /// <summary>
        /// Returns false for ProgressView, CopyContinueDialogView and CanContiueMessageDialogView,
        /// so their caption buttons keep whatever state they have; every other window has its
        /// buttons toggled.
        /// </summary>
        private static bool ShouldHandleWindowButton(MetroWindow window)
        {
            // ProgressView の場合はボタンを無効化しない
            if (window is ProgressView)
            {
                return false;
            }
            if (window is CopyContinueDialogView)
            {
                return false;
            }
            if (window is CanContiueMessageDialogView)
            {
                return false;
            }
            return true;
        }
    }
}
