/*
 * Opens keys under SOFTWARE\BSAppControl in the 32-bit view of HKLM and reads the configured
 * service port. Each method disposes its base key handle but returns the opened subkey, which the
 * caller must dispose.
 */
using Microsoft.Win32;

namespace WorkflowAppControlService.WinDesktop
{
    internal static class RegistryUtils
    {
        #region Private Fields

        private static readonly string ServiceKey = "SOFTWARE\\BSAppControl";

        private static readonly string WorkflowServicePortRegName = "WorkflowServicePort";

        #endregion Private Fields

        #region Private Methods

        /// <summary>
        /// Registry32 makes a 64-bit process see the same key as a 32-bit process would, so both
        /// share the data.
        /// </summary>
        private static RegistryKey OpenLocalMachine32()
        {
          return RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
        }

        #endregion Private Methods

        #region Internal Methods

        public static RegistryKey CreateServiceRegistryKey(string keyName)
        {
            var path = ServiceKey + "\\" + keyName;
            using (var hklm = OpenLocalMachine32())
            {
                return hklm.CreateSubKey(path);
            }
        }

        public static RegistryKey OpenServiceRegistryKey(string keyName)
        {
            var path = ServiceKey + "\\" + keyName;
            using (var hklm = OpenLocalMachine32())
            {
                // Returns null when the key does not exist. The write variant below also returns
                // null in that case, but throws when write access is denied.
                return hklm.OpenSubKey(path, false);
            }
        }

        public static RegistryKey OpenServiceRegistryKeyForWrite(string keyName)
        {
            var path = ServiceKey + "\\" + keyName;
            using (var hklm = OpenLocalMachine32())
            {
                return hklm.OpenSubKey(path, true);
            }
        }

        /// <summary>
        /// Returns -1 when the service key or the WorkflowServicePort value is missing. The
        /// unboxing cast throws if the value is stored as anything other than a 32-bit integer.
        /// </summary>
        public static int GetPortInformation()
        {
            using (var hklm = OpenLocalMachine32())
            using (var key = hklm.OpenSubKey(ServiceKey, false))
            {
                if (key == null)
                    return -1;
                return (int)key.GetValue(WorkflowServicePortRegName, -1);
            }
        }
        #endregion Internal Methods
    }
}
