/*
 * Carries a user name and password as fixed-length ANSI byte buffers for marshalling to native
 * code.
 */
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct USERAUTHENTICATIONINFO
    {
        /// <summary>
        /// 513 bytes: MAXSIZE_USER_NAME plus one.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.MAXSIZE_USER_NAME + 1)]
        public byte[] userName;

        /// <summary>
        /// 33 bytes: MAX_USER_PASSWORD plus one.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.MAX_USER_PASSWORD + 1)]
        public byte[] userPassword;
    }
}
