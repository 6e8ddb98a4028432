using System;
using System.Drawing;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Mask
    /// </summary>
    [Flags]
    public enum BSRSLT_MASK : uint
    {
        /// <summary>
        /// /SUCCESS/FAILURE judgment
        /// </summary>
        BSRSLT_SUCCESS_MASK =       0x0F000000,     
        /// <summary>
        /// Error classification
        /// </summary>
        BSRSLT_ERRTYPE_MASK =       0xFF000000,     
        /// <summary>
        /// Internal use
        /// </summary>
        BSRSLT_ERRTYPE_RESET_MASK = 0x00FFFFFF,      
        /// <summary>
        /// Function classification
        /// </summary>
        BSRSLT_FUNC_MASK =          0x00F00000,     
        /// <summary>
        /// Scanner device error
        /// </summary>
        BSRSLT_DEVICE_ERRORCODE_MASK =  0x000000FF  
    };

    /// <summary>
    /// Module
    /// </summary>
    [Flags]
    public enum BSRSLT_MODULE : uint
    {
        /// <summary>
        /// Scan protocol module
        /// </summary>
        BSRSLT_SCANPROT =      0x00100000,
        /// <summary>
        /// Scan command module
        /// </summary>
        BSRSLT_SCANCMD =       0x00200000,
        /// <summary>
        /// Device capability module
        /// </summary>
        BSRSLT_DEVCAPS =       0x00300000,      
        /// <summary>
        /// Interpritation/edit module
        /// </summary>
        BSRSLT_SCANIMAGE =     0x00400000,    
        /// <summary>
        /// Accessory info module
        /// </summary>
        BSRSLT_DEVACS =        0x00500000,      
        /// <summary>
        /// JPEG decoder module
        /// </summary>
        BSRSLT_JPGDEC =        0x00600000,      
        /// <summary>
        /// For scanner driver
        /// </summary>
        BSRSLT_IMAGEENHANCE =  0x00700000,      
    };

    /// <summary>
    /// Other error case
    /// </summary>
    [Flags]
    public enum BSRSLT_ERROR_CASE : uint
    {
        /// <summary>
        /// The error types sit in the top byte, separated by 0x10000000 steps, so a result code is
        /// compared against them after masking with BSRSLT_ERRTYPE_MASK. For example, 0x50200093
        /// gives type 0x50000000 (device error), module 0x00200000 (scan command) and device code
        /// 0x93 (multifeed).
        /// </summary>
        BSRSLT_ERRTYPE_OTHER        = 0x10000000,   
        /// <summary>
        /// The top nibble of this type is 2. Normal-case codes use only bits within 0x0F000000, so
        /// the two sets do not overlap.
        /// </summary>
        BSRSLT_ERRTYPE_NOLIBRARY    = 0x20000000,   
        /// <summary>
        /// memory allocation error
        /// </summary>
        BSRSLT_ERRTYPE_MEMORYALLOCATE_FAILED = 0x30000000,      
        /// <summary>
        /// No device response
        /// </summary>
        BSRSLT_ERRTYPE_NODEVICERESPONSE =      0x40000000,  
        /// <summary>
        /// Scanner device error
        /// </summary>
        BSRSLT_ERRTYPE_DEVICEOUTPUTERROR =     0x50000000,      
        /// <summary>
        /// Invalid device response
        /// </summary>
        BSRSLT_ERRTYPE_INVALIDCOMMANDRESPONSE = 0x60000000,     
        /// <summary>
        /// Function invalid parameter error
        /// </summary>
        BSRSLT_ERRTYPE_INVALIDPARAM =           0x70000000,
        /// <summary>
        /// Function call sequence error
        /// </summary>
        BSRSLT_ERRTYPE_INVALIDSEQUENCECALL =    0x80000000,
        /// <summary>
        /// Image Enhance process error
        /// </summary>
        BSRSLT_ERRTYPE_IMAGEENHANCEPROC_FAILED = 0x90000000,
        /// <summary>
        /// Scanner driver Disk Access error
        /// </summary>
        BSRSLT_ERRTYPE_DISKACCESS_FAILED =       0xA0000000, 
        /// <summary>
        /// Image data size is too large
        /// </summary>
        BSRSLT_ERRTYPE_SIZETOOLARGE =            0xB0000000,
    };

    /// <summary>
    /// STi result
    /// </summary>
    [Flags]
    public enum BSRSLT_NORMAL_CASE : uint
    {
        /// <summary>
        /// BSRSLT_SUCCESS
        /// </summary>
        BSRSLT_SUCCESS =                0x00000000,
        /// <summary>
        /// BSRSLT_CANCELED
        /// </summary>
        BSRSLT_CANCELED =               0x01000000,
        /// <summary>
        /// user cancel
        /// </summary>
        BSRSLT_CANCELED_COMMAND =       0x01000001,     
        /// <summary>
        /// user cancel(timeout)
        /// </summary>
        BSRSLT_CANCELED_TIMEOUT =       0x01000002,     
        /// <summary>
        /// user cancel(stop key)
        /// </summary>
        BSRSLT_CANCELED_STOPKEY =       0x01000010,     
        /// <summary>
        /// pushscan error
        /// </summary>
        BSRSLT_PUSHSCAN_NOTSELECTED =   0x02000000,     
    };

    /// <summary>
    /// The error code of the Scanner device
    /// </summary>
    public enum BR_DEVICE_ERROR : uint
    {
        /// <summary>
        /// Success
        /// </summary>
        kBRDeviceErrorNoError = 0, 

        /// <summary>
        /// Secure lock error
        /// </summary>
        kBRDeviceErrorSecureLock = 0x84, 

        /// <summary>
        /// Pull scan lock error
        /// Open door
        /// </summary>
        kBRDeviceErrorPullScanLock = 0x86, 

        /// <summary>
        /// Selected scan size is too large
        /// </summary>
        kBRDeviceErrorSelectedSizeIsTooLarge = 0x87, 

        /// <summary>
        /// Start in scan mode error
        /// </summary>
        kBRDeviceErrorAutoStartScanMode = 0x88, 

        /// <summary>
        /// No paper
        /// </summary>
        kBRDeviceErrorNoPaper = 0x90, 

        /// <summary>
        /// Paper jam
        /// </summary>
        kBRDeviceErrorPaperJam = 0x91, 

        /// <summary>
        /// ADF document is long
        /// Duplex too long
        /// </summary>
        kBRDeviceErrorDupLong = 0x92, 

        /// <summary>
        /// Multifeed error 
        /// </summary>
        kBRDeviceErrorMultifeed = 0x93, 

        /// <summary>
        /// ADF document width is under JIS(B4)
        /// Document width is under JIS(B4)
        /// </summary>
        kBRDeviceErrorADFDocumentWidthIsUnderJISB4 = 0x94,

        /// <summary>
        /// Insert paper into card slot
        /// </summary>
        kBRDeviceErrorInsertPaperIntoCardSlot = 0x95, 

        /// <summary>
        /// No paper in card slot
        /// </summary>
        kBRDeviceErrorNoPaperInCardSlot = 0x96, 

        /// <summary>
        /// Paper Jam Card Slot
        /// </summary>
        kBRDeviceErrorPaperJamInCardSlot = 0x97 , 

        /// <summary>
        /// Double slot-on or double slot-off
        /// </summary>
        kBRDeviceErrorWrongSwitch = 0x98, 

        /// <summary>
        /// insert papers into card slot and ADF or FB
        /// </summary>
        kBRDeviceErrorInsertPaperIntoBoth = 0x99,

        /// <summary>
        /// Cover Open
        /// </summary>
        kBRDeviceErrorCoverOpen = 0xA0, 

        /// <summary>
        /// Cannot close FB cover error (for PRO920)
        /// </summary>
        kBRDeviceErrorFBCoverOpen = 0xA2, 

        /// <summary>
        /// Cannot close ADF cover error (for PRO920)
        /// </summary>
        kBRDeviceErrorADFCoverOpen = 0xA3, 

        /// <summary>
        /// ID Card tray open at start of scan
        /// </summary>
        kBRDeviceErrorCardTrayOpenAtStartOfScan = 0xA4, 

        /// <summary>
        /// ID Card tray close at start of scan
        /// </summary>
        kBRDeviceErrorCardTrayCloseAtStartOfScan = 0xA5, 

        /// <summary>
        /// ID Card tray open during scan
        /// </summary>
        kBRDeviceErrorCardTrayOpenDuringScan = 0xA6, 

        /// <summary>
        /// ID Card tray close during scan
        /// </summary>
        kBRDeviceErrorCardTrayCloseDuringScan = 0xA7, 

        /// <summary>
        /// Top cover open during scan (for P-M series)
        /// </summary>
        kBRDeviceErrorTopCoverOpen_DuringScan = 0xA8, 

        /// <summary>
        /// Top cover open at start of scan (for P-M series)
        /// </summary>
        kBRDeviceErrorTopCoverOpen_StartOfScan = 0xA9, 

        /// <summary>
        /// Busy
        /// </summary>
        kBRDeviceErrorBusy = 0xB0, 

        /// <summary>
        /// Memory full error
        /// </summary>
        kBRDeviceErrorMemFull = 0xB1, 

        /// <summary>
        /// Paper remains on the tray
        /// </summary>
        kBRDeviceErrorPapersOnTray = 0xB2, 

        /// <summary>
        /// Unknown error
        /// </summary>
        kBRDeviceErrorUnknown = 0xFF,
    };
}
