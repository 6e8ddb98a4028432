namespace Elravo.Common.Error
{
    /// <summary>
    /// Platform code.
    /// </summary>
    public enum PlatformCode : ulong
    {
        /// <summary>
        /// 未設定
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Windows
        /// </summary>
        Windows = 1ul * 65536ul * 65536ul * 65536ul,

        /// <summary>
        /// Android
        /// </summary>
        Android = 2ul * 65536ul * 65536ul * 65536ul,

        /// <summary>
        /// iOS
        /// </summary>
        iOS = 3ul * 65536ul * 65536ul * 65536ul,

        /// <summary>
        /// Mac OS
        /// </summary>
        MacOS = 4ul * 65536ul * 65536ul * 65536ul,
        LIBRALY_WINDESKTOP64 = 5ul * 65536ul * 65536ul * 65536ul,
        Mac = MacOS,
    }
}
