namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Represents error during scan.
    /// </summary>
    public enum ScanError
    {
        /// <summary>
        /// Paper jam.
        /// </summary>
        PaperJam,

        /// <summary>
        /// Paper jam with bus powered device.
        /// </summary>
        PaperJamWithBusPowerDevice,

        /// <summary>
        /// Card in the slot is a paper jam.
        /// </summary>
        JamInCardSlot,

        /// <summary>
        /// Card in the slot is a paper jam with busdevice.
        /// </summary>
        JamInCardSlotWithBusPowerDevice,

        /// <summary>
        /// Canceled.
        /// </summary>
        Canceled,

        /// <summary>
        /// Canceled by other.
        /// </summary>
        CanceledByOther,

        /// <summary>
        /// Connection failure.
        /// </summary>
        ConnectionFailure,

        /// <summary>
        /// Network unavailable.
        /// </summary>
        NetworkUnavailable,

        /// <summary>
        /// USB device unreachable.
        /// </summary>
        USBDeviceUnreachable,

        /// <summary>
        /// Network device unreachable.
        /// </summary>
        NetworkDeviceUnreachable,

        /// <summary>
        /// No paper.
        /// </summary>
        NoPaper,

        /// <summary>
        /// timeout.
        /// </summary>
        Timeout,

        /// <summary>
        /// Others error.
        /// </summary>
        Others,

        /// <summary>
        /// Capability disabled.
        /// </summary>
        CapabilityOthers,

        /// <summary>
        /// All scanned pages are blank.
        /// </summary>
        AllPagesBlank,

        /// <summary>
        /// ScanedImageData size is too large for the printed device.
        /// </summary>
        LowMemory,

        /// <summary>
        /// ScanedImageData size is too large under support the device offered low speed mode.
        /// </summary>
        LowMemoryWithLowSpeedModeSupportedDevice,

        /// <summary>
        /// Selected document siz is too large for the printed device.
        /// </summary>
        SelectedSizeIsTooLarge,

        /// <summary>
        /// Wrong switch.
        /// </summary>
        WrongSwitch,

        /// <summary>
        /// Insert both facedown and faceup loading slots.
        /// </summary>
        InsertPaperIntoBoth,

        /// <summary>
        /// Card slot is empty.
        /// </summary>
        NoCardInCardSlot,

        /// <summary>
        /// Device is auto scan mode.
        /// </summary>
        DeviceInAutoStartScanMode,

        /// <summary>
        /// There is paper jam or too long. 
        /// </summary>
        PaperJamOrTooLong,

        /// <summary>
        /// Battery is low.
        /// </summary>
        BatteryLow,

        /// <summary>
        /// Paper jam with a device supporting limited embossed cards.
        /// </summary>
        PaperJamWithLimitedEmbossedCardSupportedDevice,

        /// <summary>
        /// The document size is too large to duplex.
        /// </summary>
        TooLargeDocumentForDuplex,

        /// <summary>
        /// Card tray is close.
        /// </summary>
        CardTrayClose,

        /// <summary>
        /// Card tray is open.
        /// </summary>
        CardTrayOpen,

        /// <summary>
        /// FB cover is open.
        /// </summary>
        FBCoverOpen,

        /// <summary>
        /// Device memory over.
        /// </summary>
        OverLoaded,

        /// <summary>
        /// Device paper double feed.
        /// </summary>
        PaperDoubleFeed,

        /// <summary>
        /// Device paper miss pick.
        /// </summary>
        MissPick,

        /// <summary>
        /// Device lock user authentication error.
        /// </summary>
        LockUserAuthentication,

        /// <summary>
        /// Unsupported OS error.
        /// </summary>
        UnsupportedOS,
        ConnectionOff = 34,
        RegisterConsoleUserNaviationFailedByNet = 35,
        RegisterConsoleUserNaviationFailedByUsb = 36,
        TargetOffline = 37,
        AllBlankImageError = 38,
        AppCapabilityGenericError = 39,
        BulkPowerInsufficient = 40,
        CAGenericError = 41,
        CardJamError = 42,
        CardJamErrorWithBusPower = 43,
        CardTrayCloseError = 44,
        CardTrayOpenError = 45,
        ConnectionFailureError = 46,
        CoverOpenError = 47,
        GenericImageError = 48,
        ImproperAutoSettingError = 49,
        ImproperSettingError = 50,
        JobCanceledError = 51,
        MemoryFullError = 52,
        MemoryFullError2 = 53,
        NetworkDeviceUnreachableError = 54,
        NetworkUnavailableError = 55,
        NoCardError = 56,
        NoPaperError = 57,
        PaperJamErrorWithBusPower = 58,
        PaperJamErrorWithIgnoringCarrier = 59,
        PaperJamOrEmbossedCardError = 60,
        PaperJamOrTooLongError = 61,
        SettingThroughBothError = 62,
        TimeoutError = 63,
        TooLargeDocumentForDuplexError = 64,
        TooMuchDocOnYOUDOUTray = 65,
        USBDeviceUnreachableError = 66,
        GetScanCapabilityFailed = 67,
        // named by the Mac front end's services (006)
        PaperJamAutoScanDual = 68,
        PaperJamLowCurrent = 69,
    }
}
