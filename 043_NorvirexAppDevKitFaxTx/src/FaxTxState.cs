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
    }
}
