namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Represents scan state of Scan Service.
    /// </summary>
    /// <remarks>
    /// This Enum is kind of result of ScanServiceResult Enum that there is some error happening during Scan Operation.
    /// the cause of error specified. ErrorOthers shows all kind of unspecified error condition. 
    /// </remarks>
    public enum ScanState
    {
        /// <summary>
        /// Scan Service is Succeeded.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The Client Application cancelled the operation.
        /// </summary>
        ErrorCancel = 1,

        /// <summary>
        /// The device cancelled the operation.
        /// </summary>
        ErrorDeviceCancel = 2,

        /// <summary>
        /// The parameter of the one of APIs is not valid.
        /// </summary>
        ErrorInvalidParam = 3,

        /// <summary>
        /// Allocation of memory has failed.
        /// </summary>
        ErrorLowMemory = 4,

        /// <summary>
        /// The device is managed by other connection interface(USB/Network/etc).
        /// </summary>
        ErrorConnectionFailure = 5,

        /// <summary>
        /// The function is not available in the current scan mode.
        /// </summary>
        ErrorUnavailableFunction = 6,

        /// <summary>
        /// Invalid character limit/length is used in file name.
        /// </summary>
        ErrorInvalidFileName = 7,

        /// <summary>
        /// Invalid character limit/length is used in folder name.
        /// </summary>
        ErrorInvalidFolderName = 8,

        /// <summary>
        /// The device has no paper in ADF.
        /// </summary>
        ErrorNoPapers = 9,

        /// <summary>
        /// Paper jam occurred in ADF.
        /// </summary>
        ErrorPaperJam = 10,

        /// <summary>
        ///  Too many pages loaded on ADF.
        /// </summary>
        ErrorPaperDoubleFeed = 11,

        /// <summary>
        /// File write failed.
        /// </summary>
        ErrorFileWrite = 12,

        /// <summary>
        /// Same file name already exists.
        /// </summary>
        ErrorFileWriteAlreadyExist = 13,

        /// <summary>
        /// The device is not connected.
        /// </summary>
        ErrorDeviceOffline = 14,

        /// <summary>
        /// Data conversion from file type to other file type failed.
        /// </summary>
        ErrorConvert = 15,

        /// <summary>
        /// Indicates that an error was happened for some unknown reason.
        /// </summary>
        ErrorOthers = 16,

        /// <summary>
        /// The device is invalid.
        /// </summary>
        ErrorDeviceIsNotFound = 17,

        /// <summary>
        /// System interface failed.
        /// </summary>
        ErrorSystemInterfaceAccessFailure = 18,

        /// <summary>
        /// ADF cover is open.
        /// </summary>
        ErrorADFCoverOpen = 19,

        /// <summary>
        /// Flatbed cover is open.
        /// </summary>
        ErrorFBCoverOpen = 20,

        /// <summary>
        /// Device operation failed.
        /// </summary>
        ErrorDeviceOperation = 21,

        /// <summary>
        /// Other operation is executed now. Please wait.
        /// </summary>
        ErrorDeviceBusy = 22,

        /// <summary>
        /// Exclusive access error in the socket.
        /// </summary>
        ErrorExclusiveAccess = 23,

        /// <summary>
        /// Scanner is preparing to scan.
        /// </summary>
        InPreparing = 24,

        /// <summary>
        /// Scanner is idling.
        /// </summary>
        InIdling = 25,

        /// <summary>
        /// Scanner is in processing.
        /// </summary>
        InProcessing = 26,

        /// <summary>
        /// Paper setting does not allow more scanning operation.
        /// </summary>
        ErrorSensorErr = 27,

        /// <summary>
        /// Security lock error.
        /// </summary>
        ErrorSecureLock = 28,

        /// <summary>
        /// Indicates that the scanner is in use for another event.
        /// </summary>
        ErrorScannerBusy = 29,

        /// <summary>
        /// No card is detected in Card Slot.
        /// </summary>
        ErrorNoCardInCardSlot = 30,

        /// <summary>
        /// Invalid Duplex rquest.
        /// </summary>
        ErrorInvalidAutoScanDuplexRequest = 31,

        /// <summary>
        /// Invalid BCR ADF request.
        /// </summary>
        ErrorInvalidADFBusinessCardScanRequest = 32,

        /// <summary>
        /// Page length detected too large for Duplex scanning.
        /// </summary>
        ErrorDuplexSizeTooLarge = 33,

        /// <summary>
        /// When scanning card slot, the top cover was opened.
        /// </summary>
        ErrorTopCoverOpenDuringCardSlotScanning = 34,

        /// <summary>
        /// Before starting card slot scanning, the top cover was open.
        /// </summary>
        ErrorTopCoverOpenBeforeCardSlotScanning = 35,

        /// <summary>
        /// General machine cover (ADF/FB cover) is open.
        /// </summary>
        ErrorCoverOpen = 36,

        /// <summary>
        /// Card slot try cover is open.
        /// </summary>
        ErrorCardTrayOpen = 37,

        /// <summary>
        /// It was not able to close the card slot try cover from open state.
        /// </summary>
        ErrorCardTrayClose = 38,

        /// <summary>
        /// Card was inserted in card slot while scanning from ADF.
        /// </summary>
        ErrorCardInsertDuringADFScanning = 39,

        /// <summary>
        /// Unknown for no reason.
        /// </summary>
        ErrorUnknown = 40,

        /// <summary>
        /// Paper jam occurred in Card slot.
        /// </summary>
        ErrorJamInCardSlot = 41,

        /// <summary>
        /// Media size selected is too large for scanning.
        /// </summary>
        ErrorSelectedSizeIsTooLarge = 42,

        /// <summary>
        /// Multiple paper sources are detected, wrong switch between paper sources can occur.
        /// </summary>
        ErrorWrongSwitch = 43,

        /// <summary>
        /// Fail to scan paper from ADF due to mixing paper from FB.
        /// </summary>
        ErrorInsertPaperIntoBoth = 44,

        /// <summary>
        /// Time out in scanning with AutoStartScan key on.
        /// </summary>
        ErrorAutoStartScanMode = 45,

        /// <summary>
        /// Detect over duplex.
        /// </summary>
        ErrorTooLargeDocumentForDuplex = 46,

        /// <summary>
        /// Low battery state.
        /// </summary>
        ErrorLowBatteryState = 47,

        /// <summary>
        /// Overloaded.
        /// </summary>
        ErrorOverLoaded = 48,
    }
}
