namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK.SdkDeviceInformation
{
    /// <summary>
    /// 装置種類
    /// </summary>
    public enum DeviceCategory
    {
        /// <summary>
        /// インク
        /// </summary>
        Inkjet = 0,

        /// <summary>
        /// レーザ
        /// LED
        /// </summary>
        LaserOrLED = 1,

        /// <summary>
        /// スキャナ
        /// </summary>
        DocumentScanner = 2
    }
}
