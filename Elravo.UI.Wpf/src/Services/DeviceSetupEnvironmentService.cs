/*
 * Supplies device setup with the native handle of the window to use as owner and with the folder
 * holding the running assembly.
 */
using Elravo.UI.Core.Services;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Interop;
namespace Elravo.UI.Wpf.Services
{
    public class DeviceSetupEnvironmentService : IDeviceSetupEnvironmentService
    {
        public IntPtr GetApplicationWindowHandle()
        {
            Window window = null;

            try
            {
                // SingleOrDefault throws when more than one window is active. That case, like
                // having no active window, falls back to activating the main window.
                window = Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive);
            }
            catch (Exception)
            {
                Application.Current.MainWindow.Activate();
                window = Application.Current.MainWindow;
            }
            if (window == null)
            {
                Application.Current.MainWindow.Activate();
                window = Application.Current.MainWindow;
            }

            // Handle is IntPtr.Zero if the chosen window has no native window yet.
            var helper = new WindowInteropHelper(window);
            return helper.Handle;
        }

        public string GetDriverPackageDirectory()
        {
            // The folder of the assembly containing this class.
            var thisModulePath = Assembly.GetExecutingAssembly().Location;
            return Path.GetDirectoryName(thisModulePath);
        }
    }
}
