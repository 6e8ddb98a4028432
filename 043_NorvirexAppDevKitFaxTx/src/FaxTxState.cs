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
        AccessDeniedError,
        AnyOtherError,
        CANCEL = ErrorCancel,
        CONNECT_FAILED,
        CallFailed,
        CommunicationError,
        DocumentTransStop,
        FatalError,
        FaxDataConversionError,
        HOLD_RETRY,
        IN_PROGRESS,
        LIMIT_EXCEEDED,
        MemoryAcquisitionError,
        NETWORK_PENDING,
        OK,
        OffLine,
        PreventOfProtection,
        RemoteError,
        ResourceError,
        T30T35T37Error,
        TransmissionError,

    }
}
