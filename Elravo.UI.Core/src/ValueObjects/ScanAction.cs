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
        App = OpenInApp,
        AttachToEmail = SendEmail,
        Cloud = SaveToCloud,
        Default = SaveToLocal,
        Edit = OpenInApp,
        LocalSave = SaveToLocal,
        Mail = SendEmail,
        SaveCloud = SaveToCloud,
        SavePdf = SaveToLocal,
        SaveSharePoint = SaveToSharePoint,
        ScanToApp = OpenInApp,
        SharePoint = SaveToSharePoint,
    }
}
