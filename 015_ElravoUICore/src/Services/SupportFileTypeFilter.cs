namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Members pair a scan mode, PushScan or NormalScan, with a destination.
    /// </summary>
    public enum SupportFileTypeFilter
    {
        PushScan_ScanToImage,
        PushScan_ScanToOCR,
        PushScan_ScanToFile,
        PushScan_ScanToEmail,
        NormalScan_SaveToLocal,
        NormalScan_OpenApplication,
        NormalScan_SendEmail
    }
}
