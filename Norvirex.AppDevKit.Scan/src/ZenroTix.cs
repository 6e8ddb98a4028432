using System;
using Norvirex.AppDevKit.Common;
using System.Windows;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    #region enum
    /// <summary>
    /// Double feed detection settings
    /// </summary>
    public enum ScanDoubleFeedDetection : int
    {
        /// <summary>
        /// None is zero, so a default-initialized setting means no detection.
        /// </summary>
        None,
        UltraSonic,
        // Named by Elravo.ADK (037/048) and not held above
        Off = None,
        On = UltraSonic,

    }
    public enum Scan2in1Method : int
    {
        /// <summary>
        /// None is zero, so a default-initialized setting means pages are not combined.
        /// </summary>
        None,
        FrontOnLeft,
        FrontOnTop,
        // Named by Elravo.ADK (037/048) and not held above
        // 037's MergeImage names them so
        Disable = None,
        Left2Right = FrontOnLeft,
        Top2Bottom = FrontOnTop,
        BottomToTop = 3,
        Off = None,
        TopToBottom = 5,

    }
    /// <summary>
    /// image scan color properties
    /// </summary>
    public enum ScanColor : int
    {
        /// <summary>
        /// 1bit monochrome
        /// </summary>
        BlackAndWhite,
        /// <summary>
        /// 8bit gray
        /// </summary>
        Gray,
        /// <summary>
        /// 15bit gray
        /// </summary>
        TrueGray,
        /// <summary>
        /// 24bit full color
        /// </summary>
        Color24bit,
        /// <summary>
        /// Auto is last, so adding a new bit depth before it would change Auto's integer value.
        /// </summary>
        Auto,
        // Named by Elravo.ADK (037/048) and not held above
        BinaryA = 5,
        BinaryI = BlackAndWhite,
        Color = Color24bit,
        Undefine = 8,

    } // enum ScanColor

    public enum ScanDropColor : int
    {
        /// <summary>
        /// Unknown sits at zero ahead of None, so a default or unset value is distinguishable from
        /// an explicit request for no dropout color.
        /// </summary>
        Unknown,
        None,
        Red,
        Green,
        Blue,
        White,
        Cyan,
        Magenta,
        Yellow,
        Black,
        Custom,
        Chromatic,
        // Named by Elravo.ADK (037/048) and not held above
        CtmAe = 12,
        CtmAeCmg = 13,
        CtmAeRmg = 14,
        CtmCmg = 15,
        CtmRmg = 16,
        Eskom = 17,
        GreenEkom3 = 20,
        Off = None,
        Orange = 19,

    } // enum ScanDropColor

    public enum ScanFillColor : int
    {
        White,
        Black,
        NearByColor,
        // Named by Elravo.ADK (037/048) and not held above
        BLACK = Black,
        MAGENTA = 3,
        WHITE = White,
        black = Black,
        customColor = 4,
        white = White,
        // Named by Elravo.ADK (037/048) and not held above
        NoColor = 9,


    } // enum ScanFillColor

    public enum ScanApiStatus : int
    {
        /// <summary>
        /// Ordinal values follow declaration order, so StandBy is zero and the default; the order
        /// also reads as the progression of a transfer ending at AllEnd.
        /// </summary>
        StandBy,
        WaitingNextPage,
        Receiving,
        XferReady,
        AllEnd
    }

    /// <summary>
    /// image scan source properties
    /// </summary>
    public enum ScanPaperSource : int
    {
        /// <summary>
        /// Source is unkown
        /// </summary>
        Unknown,
        /// <summary>
        /// flatbed
        /// </summary>
        FB,
        /// <summary>
        /// ADF
        /// </summary>
        ADF,
        /// <summary>
        /// auto detected
        /// </summary>
        Auto,
        /// <summary>
        /// ADF-duplex
        /// </summary>
        ADFDuplex,
        /// <summary>
        /// CardSlot
        /// </summary>
        CardSlot,
        // Named by Elravo.ADK (037/048) and not held above
        Adf = ADF,
        AdfADuplex = 11,
        AdfAuto = Auto,
        AdfDuplex = ADFDuplex,
        AdfSimplex = ADF,
        AutoSetting = Auto,
        Flatbed = FB,
        FrontGlass = FB,
        Undefined = 9,
        // Named by Elravo.ADK (037/048) and not held above
        AutoFeeder = 14,
        FlatBed = Flatbed,


    } // enum ScanPaperSource

    /// <summary>
    /// Unknown is zero, so a default-initialized value reads as no recognized button event rather
    /// than as ScanToImage.
    /// </summary>
    public enum ScanSKeyType : int
    {
        Unknown,
        ScanToImage,
        ScanToOcr,
        ScanToEmail,
        ScanToFile,
        // Named by Elravo.ADK (037/048) and not held above
        ScanSKeyType1 = ScanToImage,
        ScanSKeyType2 = ScanToOcr,
        ScanSKeyType3 = ScanToEmail,
        ScanSKeyType4 = ScanToFile,
        ScanSKeyTypeDefine = Unknown,

    } // enum ScanSKeyType

    /// <summary>
    /// image smoothing properties
    /// </summary>
    public enum ScanSmoothingType : int
    {
        /// <summary>
        /// bleed-through removal
        /// </summary>
        BleedThroughRemoval,
        /// <summary>
        /// background and bleed through removal
        /// </summary>
        BackgroundandBleedThroughRemoval,
        // Named by Elravo.ADK (037/048) and not held above
        Auto = 2,
        Camera = 3,
        // Named by Elravo.ADK (037/048) and not held above
        Enhance = 4,
        Old = 5,
        Shoft = 6,


    } // enum ScanSmoothingType

    /// <summary>
    /// image scan state properties
    /// </summary>
    public enum ScanState : int
    {
        /// <summary>
        /// Success must stay first at zero; the members have no explicit values, so inserting or
        /// reordering any entry renumbers every later code and breaks callers that compare stored
        /// or marshalled integers.
        /// </summary>
        Success,
        ErrorCancel,
        ErrorDeviceCancel,
        ErrorInvalidParam,
        ErrorLowMemory,
        ErrorConnectionFailure,
        ErrorUnavailableFunction,
        ErrorInvalidFileName,
        ErrorInvalidFolderName,
        ErrorNoPapers,
        ErrorPaperJam,
        ErrorPaperDoubleFeed,
        ErrorFileWrite,
        ErrorFileWriteAlreadyExist,
        ErrorDeviceOffline,
        ErrorConvert,
        ErrorOthers,
        ErrorDeviceIsNotFound,
        ErrorSystemInterfaceAccessFailure,
        ErrorADFCoverOpen,
        ErrorFBCoverOpen,
        ErrorDeviceOperation,
        ErrorDeviceBusy,
        ErrorExclusiveAccess,
        /// <summary>
        /// The In* members are progress states mixed among the error codes, so a check that treats
        /// every nonzero value as an error will also catch these.
        /// </summary>
        InPreparing,
        InIdling,
        InProcessing,
        ErrorSensorErr,
        ErrorSecureLock,
        ErrorScannerBusy,
        ErrorNoCardInCardSlot,
        ErrorInvalidAutoScanDuplexRequest,
        ErrorInvalidADFBusinessCardScanRequest,
        ErrorDuplexSizeTooLarge,
        ErrorTopCoverOpenDuringCardSlotScanning,
        ErrorTopCoverOpenBeforeCardSlotScanning,
        ErrorCoverOpen,
        ErrorCardTrayOpen,
        ErrorCardTrayClose,
        ErrorCardInsertDuringADFScanning,
        ErrorUnknown,
        ErrorJamInCardSlot,
        ErrorSelectedSizeIsTooLarge,
        ErrorWrongSwitch,
        ErrorInsertPaperIntoBoth,
        ErrorAutoStartScanMode,
        ErrorConnectionTimeout,
        // Named by Elravo.ADK (037) and not held above
        ACEngSuccess,
        CancelBusy,
        ErrorAccess,
        ErrorFaxPhoneProcessing,
        ErrorFileSystem,
        ErrorFoldPathUnmount,
        ErrorJamADFOpen,
        ErrorJamClearCoverOpen,
        ErrorJamClearDetached,
        ErrorJamDPOS,
        ErrorJamDenom,
        ErrorJamFromADF,
        ErrorJamFromBypass,
        ErrorJamFromCoverOpen,
        ErrorJamFromDetachedADF,
        ErrorJamFromIntray,
        ErrorJamFromLongDocs,
        ErrorJamFromPass,
        ErrorJamHolder,
        ErrorJamSFPS,
        ErrorJamSlider,
        ErrorJamStack1Empty,
        ErrorJamStack1U,
        ErrorJamStack2Empty,
        ErrorJamStack2U,
        ErrorJamStack3U,
        ErrorJamStack4U,
        ErrorJamStackFull,
        ErrorLongOriginalExists,
        ErrorLongOriginalPath,
        ErrorNoUsEntry,
        ErrorNvm,
        ErrorOtherDetail,
        ErrorPassword,
        ErrorPunch,
        ErrorScan2BinFull,
        ErrorStaple3Setup,
        ErrorStaple4Setup,
        ErrorStapleAction,
        ErrorStapleActionNormal,
        ErrorStapleActionUser,
        ErrorStapleSetup,
        ErrorTNSError,
        ErrorThinOriginalMode,
        ScanImageUpdate,
        // 037's name of the state in which the service hands on each page
        ActiveScanResult = InProcessing,
    } // enum ScanState
    #endregion


    #region ScanSource struct
    /// <summary>
    /// Each flag is marshalled as a single byte (UnmanagedType.U1) rather than the default 4-byte
    /// Win32 BOOL, so the struct layout is four consecutive bytes; removing an attribute or
    /// reordering fields would shift every later field seen by native code.
    /// </summary>
    public struct SUPPORTPAPERSOURCES
    {
        /// <summary>
        /// flatbed.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool flatbed;
        /// <summary>
        /// ADF(simplex).
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool adfSimplex;
        /// <summary>
        /// ADF(duplex).
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool adfDuplex;
        /// <summary>
        ///  CardSlot(Simplex and Flatbed).
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool cardslot;
    } // struct SUPPORTPAPERSOURCES

    /// <summary>
    /// The same one-byte bool marshalling applies to every field here, so field order and the U1
    /// attributes together define the native layout.
    /// </summary>
    public struct SUPPORTPOWERSOURCE
    {
        /// <summary>
        /// AC Adapter.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool ac;
        /// <summary>
        /// usb cable(0.5A).
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool usb;
        /// <summary>
        /// usb cable(1.0A)
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool usbWithCapacitor;
        /// <summary>
        /// Build-in capacitor(battery mod)?
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool battery;
    } // struct SUPPORTPOWERSOURCE

    /// <summary>
    /// One flag per button event, in the same order as the scan-to members of ScanSKeyType after
    /// Unknown; keep both lists aligned if either changes.
    /// </summary>
    public struct SUPPORTSCANEVENT
    {
        /// <summary>
        /// eSCAN_TO_IMAGE of D2EKEYEVENT
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool scanToImage;
        /// <summary>
        /// eSCAN_TO_OCR of D2EKEYEVENT
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool scanToOCR;
        /// <summary>
        /// eSCAN_TO_EMAIL of D2EKEYEVENT
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool scanToEmail;
        /// <summary>
        /// eSCAN_TO_FILE of D2EKEYEVENT
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool scanToFile;
    } // struct SUPPORTSCANEVENT

    /// <summary>
    /// Structures of parameters for correcting thick text images.
    /// </summary>
    public struct THICKTEXTPARAM
    {
        /// <summary>
        /// Thickness.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool thickness;
        /// <summary>
        /// thickness level (1-15).
        /// </summary>
        public uint level;
    } // struct THICKTEXTPARAM

    /// <summary>
    /// Property structure of thickness correction
    /// </summary>
    public struct THICKTEXTSUPPORT
    {
        /// <summary>
        /// thickness capability.
        /// </summary>
        public CAPSUPPORT cap;
        /// <summary>
        /// default Thickness.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool thicknessDef;
        /// <summary>
        /// Maximum thickness-level.
        /// </summary>
        public uint levelMax;
        /// <summary>
        /// Minimum thickness-level.
        /// </summary>
        public uint levelMin;
        /// <summary>
        /// default thickness-level.
        /// </summary>
        public uint levelDef;
    } // struct THICKTEXTSUPPORT

    /// <summary>
    /// Vendor and product IDs are each 16 bits, matching the USB descriptor fields; this is the
    /// value used when identifying a device by DEVID_TYPE_USBID.
    /// </summary>
    public struct UsbId
    { 
        public ushort idVendor;
        public ushort  idProduct;
    } // struct UsbId
    #endregion

    /// <summary>
    /// This interface allows you to receive the progress state of scanning page in each page
    /// </summary>
    public interface ScanPageProgressCallback 
    {
        /// <summary>
        /// Progress and PageIndex are plain ints; their range and base are set by the caller of
        /// this interface.
        /// </summary>
        void ScanPageProgressCallback(ScanServiceResult result,int Progress, int PageIndex);
    } // interface ScanPageProgressCallback

    #region ScanResultCallback
    /// <summary>
    /// This interface allows you to receive the result of image scan in each page.
    /// </summary>
    public interface ScanResultCallback
    {
        /// <summary>
        /// Called once per scanned page with that page's result and image.
        /// </summary>
        void ScanResultCallback(ScanServiceResult result, ScannedImage image);
    } // interface ScanResultCallback
    #endregion

    #region other enums
    /// <summary>
    /// NOXFERCOUNT is zero, so a default value means no transfer count is in use.
    /// </summary>
    public enum XFERCOUNTSYSTEM : int 
    {
       NOXFERCOUNT,
       ONESHEETXFERCOUNTONLY,
       MULTISHEETXFERCOUNT
    } // enum XFERCOUNTSYSTEM

    // devid_type enum
    public enum devid_type : int
    {
        /// <summary>
        /// Unknown is zero, so an identifier left at its default has no usable type.
        /// </summary>
        DEVID_TYPE_UNKNOWN,			//	Undefined type.
        DEVID_TYPE_DEVICENAME,		//	Specify by Device Name
        DEVID_TYPE_USBID,			//  Specify by USB PID/VID (UsbId)
        DEVID_TYPE_NETADDR,			//  Specify by IP Address.
        DEVID_TYPE_LOCATIONID,		//  Specify by USB LocationID. This needs "Bonjour" services.(Windows Only)
        DEVID_TYPE_USBPORTNAME		//	Specify by PortName(ex. "1-1", "3-2-9"). 
    } // enum devid_type

    // devif_type enum
    public enum devif_type : int
    {
        /// <summary>
        /// Unknown is zero, so an unset interface type never selects USB by accident.
        /// </summary>
        DEVIF_TYPE_UNKNOWN,	// Unspecified interface
        DEVIF_TYPE_USB,		// USB IF
        DEVIF_TYPE_NETWORK,	// Network IF
        DEVIF_TYPE_WINSTI	// Special Interface(Only Windows), It is same as WIA or TWAIN IF. Only for "Scan Service"
    } // enum devif_type

    // UnitType enum
    public enum UNITTYPE : int
    {
        /// <summary>
        /// INCH is zero, so an unset unit defaults to inches.
        /// </summary>
        INCH,
        MM,
        PIXEL	
    } // enum UNITTYPE
    #endregion
} // namespace Norvirex.AppDevKit.Scan
