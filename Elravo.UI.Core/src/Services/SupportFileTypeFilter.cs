/*
 * Lists filter keys for push-scan and normal-scan flows, followed by explicitly numbered copy and
 * Plg entries.
 */
namespace Elravo.UI.Core.Services
{
    public enum SupportFileTypeFilter
    {
        PushScan_ScanToImage,
        PushScan_ScanToOCR,
        PushScan_ScanToFile,
        PushScan_ScanToEmail,
        NormalScan_SaveToLocal,
        NormalScan_OpenApplication,
        NormalScan_SendEmail,
        /// <summary>
        /// The implicit members above run 0 through 6, so 7 continues with no gap or overlap.
        /// </summary>
        CopySessSingleSide = 7,
        HomePlgMobile = 8,
        HomePlgPC = 9,
        OfficePlgMobile = 10,
        OfficePlgPC = 11,
        PhotoPlgMobile = 12,
        PhotoPlgPC = 13,
    }
}
