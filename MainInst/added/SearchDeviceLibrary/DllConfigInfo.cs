// Prepares the native network search library (WSWizards.dll), written from its caller (SearchDevice.SetSearchConfigInfo).
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MainInst.SearchDeviceLibrary.Network
{
    class DllConfigInfo
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetDllDirectory(string lpPathName);

        /// <summary>
        /// Points the native library search at the program's folder, so WSWizards.dll and the libraries it loads are
        /// taken from the installer's own files whatever the current directory is. Does nothing off Windows.
        /// </summary>
        public static void SetDllConfigInfo()
        {
            if (OperatingSystem.IsWindows())
            {
                SetDllDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            }
        }
    }
}
