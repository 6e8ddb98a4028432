/*
 * Lists the outcomes and progress steps of a fax send. The first sixteen members take 0 to 15 in
 * order, so inserting one above ErrorCommunication would shift every later value.
 */
namespace Norvirex.AppDevKit.FaxTx
{
    /// <summary>
    /// Only Success ends without error; the three InProcessing values report intermediate steps.
    /// </summary>
    public enum FaxTxState
    {
        Success,
        ErrorCancel,
        ErrorInvalidParam,
        ErrorNotSupportDevice,
        ErrorFileRead,
        ErrorNotSupportFileType,
        ErrorFileWrite,
        ErrorConnectionFailure,
        ErrorOthers,
        ErrorDeviceIsNotFound,
        ErrorSystemInterfaceAccessFailure,
        InProcessing,
        InProcessingImageConverted,
        InProcessingPageSent,
        ErrorSendTimeout,
        ErrorCommunication,
        // Named by Elravo.ADK (037/048) and not held above
        AccessDeniedError = 16,
        AnyOtherError = 17,
        CANCEL = ErrorCancel,
        CONNECT_FAILED = ErrorConnectionFailure,
        CallFailed = 19,
        CommunicationError = ErrorCommunication,
        DocumentTransStop = 21,
        FatalError = 22,
        FaxDataConversionError = 23,
        HOLD_RETRY = 24,
        IN_PROGRESS = InProcessing,
        LIMIT_EXCEEDED = 26,
        MemoryAcquisitionError = 27,
        NETWORK_PENDING = 28,
        OK = Success,
        OffLine = 30,
        PreventOfProtection = 31,
        RemoteError = 32,
        ResourceError = 33,
        T30T35T37Error = 34,
        TransmissionError = 35,

    }
}
