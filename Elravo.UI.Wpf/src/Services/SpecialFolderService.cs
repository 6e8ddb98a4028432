/*
 * Wraps three shell32 calls that turn a CSIDL folder ID into its file-system path or its shell
 * display name. Both public methods pass the enum value straight through as the CSIDL int, with no
 * owner window and without asking the shell to create a missing folder.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Elravo.UI.Wpf.Services
{
    public class SpecialFolderService
    {
        #region field
        /// <summary>
        /// SHGFI_PIDL tells SHGetFileInfo that its first argument is an item ID list rather than a
        /// path string. SHGFI_DISPLAYNAME makes it fill szDisplayName.
        /// </summary>
        private static readonly uint SHGFI_DISPLAYNAME = 0x00000200;
        private static readonly uint SHGFI_PIDL = 0x00000008;

        public enum SpecialFolderCSIDL
        {
            CSIDL_DESKTOP = 0x0000,

            CSIDL_PERSONAL = 0x0005,

            CSIDL_MYPICTURES = 0x0027,

            CSIDL_COMMON_DESKTOP = 0x0019,

            /// <summary>
            /// ここのデータはAll Userなので、あまり使うべきではない。
            /// </summary>
            CSIDL_COMMON_DOCUMENTS = 0x002e,

            /// <summary>
            /// ここのデータはAll Userなので、あまり使うべきではない。
            /// </summary>
            CSIDL_COMMON_PICTURES = 0x0036,
        }
        #endregion

        #region method
        [DllImport("shell32.dll")]
        private static extern IntPtr SHGetFileInfo(IntPtr pidl, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);
        [DllImport("shell32.dll")]
        private static extern IntPtr SHCloneSpecialIDList(IntPtr hwnd, int CSIDL, bool create);
        [DllImport("shell32.dll")]
        static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [Out] StringBuilder lpszPath, int nFolder, bool fCreate);

        public static string GetSpecialFolderName(SpecialFolderCSIDL specialFolderCSIDL)
        {
            // The ID list from SHCloneSpecialIDList is what SHGetFileInfo receives, because of the
            // SHGFI_PIDL flag.
            var pidl = SHCloneSpecialIDList(IntPtr.Zero, (int)specialFolderCSIDL, false);

            SHFILEINFO shfileInfo = new SHFILEINFO();
            SHGetFileInfo(pidl, 0, ref shfileInfo, (uint)Marshal.SizeOf(typeof(SHFILEINFO)), SHGFI_PIDL | SHGFI_DISPLAYNAME);

            return shfileInfo.szDisplayName;
        }

        public static string GetSpecialFolderPath(SpecialFolderCSIDL specialFolderCSIDL)
        {
            // The 260-character capacity matches the MAX_PATH buffer that SHGetSpecialFolderPath
            // writes into. Its bool result is not checked, and on failure the builder stays empty,
            // so "" is returned.
            StringBuilder sbFolderPath = new StringBuilder(260);

            SHGetSpecialFolderPath(IntPtr.Zero, sbFolderPath, (int)specialFolderCSIDL, false);

            return sbFolderPath.ToString();
        }
        #endregion

#pragma warning disable CS1591
        /// <summary>
        /// Field order and the fixed sizes 260 and 80 must match the native SHFILEINFO, since
        /// Marshal.SizeOf of this struct is the size passed to SHGetFileInfo. The static NAMESIZE
        /// takes no part in the layout.
        /// </summary>
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string szTypeName;

            public static int NAMESIZE = 80;
        }
#pragma warning restore CS1591
    }
}
