using System;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// When used to read metadata information, the callback interface to set the obtained data in the autonumber<see cref="ScanTicket.AdvancedOption.ScanAutoNumberSetting.uint64num64"/>.
    /// </summary>
    /// <param name="image">ScannedImage</param>
    /// <param name="ScanMetadataSetting">Metadata Setting</param>
    public interface ReadMetadataInfoCallback
    {
        /// <summary>
        /// When used to read metadata information, the callback interface to set the obtained data in the autonumber<see cref="ScanTicket.AdvancedOption.ScanAutoNumberSetting.uint64num64"/>.
        /// </summary>
        /// <param name="image">ScannedImage</param>
        /// <param name="ScanMetadataSetting">Metadata Setting</param>
        void ReadMetadataInfoCallback(ScannedImage image, ScanTicket.AdvancedOption.ScanMetadataSetting ScanMetadataSetting);
    }

    /// <summary>
    /// During continuous scan, the callback interface to get the remaining time afte the scan.
    /// </summary>
    public interface ContinuousScanRemainingWaitTimeCallBack
    {
        /// <summary>
        /// During continuous scan, the callback interface to get the remaining time afte the scan.
        /// </summary>
        ///<param name="remainingWaitTime">remainingWaitTime</param>
        void ContinuousScanRemainingWaitTimeCallBack(UInt16 remainingWaitTime);
    }

    /// <summary>
    /// 1 read / 2 sheets of setting
    /// </summary>
    public enum Scan1to2Method
    {
        /// <summary>
        /// Do not output as 1 sheet in 2 sheets.
        /// </summary>
        None,
        /// <summary>
        /// Image output as the horizontal direction 2 sheets .
        /// </summary>
        LeftRight,
        /// <summary>
        /// Image output as the vertical direction 2 sheets.
        /// </summary>
        TopButtom,
    }
    /// <summary>
    /// The state of the ADF.
    /// </summary>
    public enum ScanAdfState
    {
        /// <summary>
        /// it was impossible to connect to the devices.
        /// </summary>
        ConnectionError,
        /// <summary>
        /// device error is generated.
        /// </summary>
        DeviceError,
        /// <summary>
        /// paper exists in document tray.
        /// </summary>
        Exists,
        /// <summary>
        /// paper doesn't exist in document tray.
        /// </summary>
        NotExists,
        /// <summary>
        /// there's no device use ADF.
        /// </summary>
        NoADF,
        /// <summary>
        /// scanning is stopped by user's actuon.
        /// </summary>
        Cancel,
        /// <summary>
        /// user scans by linked mode
        /// </summary>
        NonSeparableMode,
        // Named by Elravo.ADK (037/048) and not held above
        Check = 7,
        Detached = 8,
        Empty = NotExists,
        ErrorDocReady = 10,
        Left = Exists,
        NearEnd = 12,
        NotSet = 13,
        // Named by Elravo.ADK (037/048) and not held above
        ADFState_Close = 14,
        ADFState_Cover_Open = 15,
        ADFState_Jam = 16,
        ADFState_Multifeed = 17,
        ADFState_NoPaper = 18,
        ADFState_OK = 19,
        ADFState_ScaningInterrupt = 20,


    }

    /// <summary>
    /// Indicates scan color tone mode
    /// </summary>
    public enum ScanColorToneMode
    {
        /// <summary>Color Tone for raw document</summary>
        DocumentTone,
        /// <summary>Color Tone for photos or images</summary>
        PhotoTone,
        /// <summary>Number of color tone modes which library can support</summary>
        ColorToneModeNum,
        // Named by Elravo.ADK (037/048) and not held above
        TruenGray = PhotoTone,
        Undefined = DocumentTone,

    }

}
