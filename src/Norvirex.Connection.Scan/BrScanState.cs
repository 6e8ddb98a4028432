// Device kit scan-command client (written from the kit's calls): the answer of the device to one scan command.
namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// The device names its answer by these names on the wire (see BrScanCommandClient).
    /// </summary>
    public enum BrScanState
    {
        StatusOk,
        StatusUnknown,
        Canceled,
        DeviceBusy,
        NotEnoughMemory,
        SecureLocked,
        NoCardInCardSlot,
        ErrorUnsupported,
        ErrorNotInitialized,
        ErrorIllegalParameter,
        ErrorIO,
        ErrorDeviceCancel,
        ErrorOffline,
        ErrorNoPapers,
        ErrorPaperJam,
        ErrorPaperJamInCardSlot,
        ErrorPaperDoubleFeed,
        ErrorSizeDoubleFeed,
        ErrorSensorError,
        ErrorCoverOpen,
        ErrorCoverDupOpen,
        ErrorADFCoverOpen,
        ErrorTopCoverOpenWhileScanning,
        ErrorTopCoverOpenWhileCardSlotScanning,
        ErrorTopCoverOpenBeforeCardSlotScanning,
        ErrorCardTrayOpen,
        ErrorCardTrayClose,
        ErrorCardInsertedWhileADFScanning,
        ErrorADFBusinessCardScan,
        ErrorAutoDocDup,
        ErrorSelectedSizeIsTooLarge,
        ErrorDontMatchSector,
        ErrorCrashedSector,
        ErrorJustSensedSector,
    }
}
