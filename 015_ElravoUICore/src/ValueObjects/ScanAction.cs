namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Means the scan action types.
    /// </summary>
    public enum ScanAction
    {
        /// <summary>
        /// Save to local Pc settings.
        /// </summary>
        SaveToLocal,

        /// <summary>
        /// Cloud
        /// </summary>
        SaveToCloud,

        /// <summary>
        /// Send email settings.
        /// </summary>
        SendEmail,

        /// <summary>
        /// Open in application settings.
        /// </summary>
        OpenInApp,

        /// <summary>
        /// Microsoft SharePoint
        /// </summary>
        SaveToSharePoint,

        /// <summary>
        /// Send to email address
        /// </summary>
        SendToEmail,

        /// <summary>
        /// FTP Server
        /// </summary>
        SaveToFTP,

        /// <summary>
        /// SharePoint Online
        /// </summary>
        SaveToSharePointOnline,
        App = 8,
        AttachToEmail = 9,
        Cloud = 10,
        Default = 11,
        Edit = 12,
        LocalSave = 13,
        Mail = 14,
        SaveCloud = 15,
        SavePdf = 16,
        SaveSharePoint = 17,
        ScanToApp = 18,
        SharePoint = 19,
    }
}
