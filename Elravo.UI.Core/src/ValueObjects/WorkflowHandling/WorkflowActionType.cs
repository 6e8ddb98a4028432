/*
 * Lists workflow action kinds as fixed numbers; the last four names are aliases that reuse earlier
 * values rather than adding new kinds.
 */
namespace Elravo.UI.Core.ValueObjects.WorkflowHandling
{
    /// <summary>
    /// Type of a workflow action.
    /// </summary>
    public enum WorkflowActionType
    {
        Undefined = 0,
        Scan = 1,
        SaveLocal = 2,
        OpenApplication = 3,
        SendEmail = 4,
        SaveCloud = 5,
        SaveToSharePoint = 6,
        SendToEmail = 7,
        SaveToFTP = 8,
        SaveToSharePointOnline = 9,
        Card = 10,
        Debug = 11,
        Fax = 12,
        File = 13,
        FolderFTP = 14,
        FolderSMB = 15,
        Mail = 16,
        /// <summary>
        /// Aliases share their target's number, so AttachToEmail == SendEmail is true and both are
        /// 4, while SendToEmail stays a separate 7.
        /// </summary>
        AttachToEmail = SendEmail,
        OpenInApplication = OpenApplication,
        SaveSharePoint = SaveToSharePoint,
        SaveToPC = SaveLocal,
    }
}
