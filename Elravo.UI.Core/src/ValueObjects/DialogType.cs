namespace Elravo.UI.Core.ValueObjects
{
    using System;

    /// <summary>
    /// Dialog types.
    /// </summary>
    public enum DialogType
    {
        /// <summary>
        /// None.
        /// </summary>
        None,

        /// <summary>
        /// Print setting dialog.
        /// </summary>
        PrintDetailSetting,

        /// <summary>
        /// Scan setting dialog.
        /// </summary>
        ScanDetailSetting,

        /// <summary>
        /// Scan save dialog.
        /// </summary>
        ScanSave,

        /// <summary>
        /// Export setting dialog.
        /// </summary>
        ExportSetting,

        /// <summary>
        /// Progress.
        /// </summary>
        Progress,

        /// <summary>
        /// Copy continue.
        /// </summary>
        CopyContinue,
        MachineSetting = 7,
        SaveToPC = 8,
        UserSetting = 9,
        // named by the Mac front end's services (006)
        Code = 10,
        Language = 11,
        SaveFileName = 12,
    }
}
