// Written from its callers (032's providers and ADK result classes, 037's ADK implementation): the states and results the ADK layer reports.
namespace Elravo.Functions.ADK
{
    /// <summary>Result of a BOC (cloud connection) request.</summary>
    public enum BocResult
    {
        Success,
        ErrorNetworkFailed,
        ErrorRequestNoSuchName,
        ErrorInternal,
        UnknownNetworkFailed,
        UnknownInternal,
        Complete,
        Error,
        UndefinedError,
    }

    /// <summary>Registration state of the device's BOC connection.</summary>
    public enum BocStatus
    {
        Initializing,
        Unregistered,
        Registered,
        ConnectionErrorOnUnregistered,
        ConnectionErrorOnRegistered,
        ClockError,
        ExpirationError,
        InternalErrorOnUnregistered,
        InternalErrorOnRegistered,
        DnsErrorOnUnregistered,
        DnsErrorOnRegistered,
        UnknownInternal,
        UndefinedError,
    }

    /// <summary>Whether BOC is enabled on the device.</summary>
    public enum BocEnableStatus
    {
        Disable,
        Enable,
        UndefinedError,
    }

    /// <summary>What a device can be queried for (IADKQuery2.GetQueryCapabilities).</summary>
    public enum QueryCapability
    {
        DeviceInformation,
        FirmwareInformation,
        VendorXmlSchemaInformation,
        FaxMemory,
    }

    /// <summary>Progress state of a print job as the ADK reports it.</summary>
    public enum ADKPrintJobState
    {
        WaitingInQueue,
        InProcessingPrepareData,
        InProcessingSendData,
        UserInterventionRequired,
        CANCELLING,
        // Other spelling (037's print progress while the device prints)
        RUNNING = InProcessingSendData,
        // Named by Elravo.ADK (037/048) and not held above
        Creating = 5,
        PausedByUser = 6,
        Printing = 7,

    }

    /// <summary>Progress state of a fax send job as the ADK reports it.</summary>
    public enum ADKFaxTxJobState
    {
        InProcessingPrepareData,
        InProcessingSendData,
        REDO,
        WAITING,
    }

    /// <summary>Angle of the top side of a preview image.</summary>
    public enum ElravoRotateDegree
    {
        ClockWise_0,
        ClockWise_90,
        ClockWise_180,
        ClockWise_270,
        // Other spellings (037's preview images)
        Angle000 = ClockWise_0,
        Angle090 = ClockWise_90,
        Angle180 = ClockWise_180,
        Angle270 = ClockWise_270,
        // Named by Elravo.ADK (037/048) and not held above
        Degree0 = 4,
        Degree180 = 5,
        Degree270 = 6,
        Degree90 = 7,

    }

    /// <summary>State of a print service call (ElravoPrintServiceResult.State).</summary>
    public enum ElravoPrintState
    {
        OK,
        APP_USED,
        CANCELED_BY_OPERATOR,
        CANCELED_BY_APPLICATION,
        DEVICE_UNSUPPORTED,
        INVALID_ARGUMENTS,
        INTERNAL_ERROR,
        NETWORK_ERROR,
        NOT_STARTED,
        UNKNOWN,
        UNSUPPORTED,
        FREE_DISK_ERROR,
        // Named by Elravo.ADK (037/048) and not held above
        CanceledByUser = 12,
        FileError = 13,
        Found = 14,
        GeneralError = 15,
        Internal = 16,
        NotReachable = 17,
        NotSupportedOperation = 18,
        PreparationFailed = 19,
        Processing = 20,
        ServiceBusy = 21,
        ServicePending = 22,
        Timeout = 23,

    }

    /// <summary>State of an ESPrint service call (ElravoESPrintServiceResult.State).</summary>
    public enum ElravoESPrintState
    {
    }

    /// <summary>State of a fax send service call (ElravoFaxTxServiceResult.State).</summary>
    public enum ElravoFaxTxState
    {
        FatalError,
        PreventOfProtection,
        CommunicationError,
        CallFailed,
        RemoteError,
        OffLine,
        T30T35T37Error,
        MemoryAcquisitionError,
        TransmissionError,
        AccessDeniedError,
        FaxDataConversionError,
        ResourceError,
        AnotherError,
        DocumentTransStop,
        Another,
    }

    /// <summary>State of a data control service call (ElravoDataControlServiceResult.State).</summary>
    public enum ElravoDataControlState
    {
        Normal,
        Unexpected,
        FaxRxInfoListAccessInvalidParameter,
        FaxRxInfoListAccessServerBusy,
        FaxRxInfoListAccessTargetNotFound,
        FaxRxInfoListAccessAccessingFileError,
        FaxRxInfoListAccessIoFileError,
        FaxRxInfoListAccessNotFound,
        FaxRxInfoListAccessNotEnoughMemory,
        FaxRxInfoListAccessFileFormatError,
        FaxRxInfoListAccessCodecOpenError,
        FaxRxInfoListAccessServerError,
        AccessingDeviceFileError,
        AuthenticationFailure,
        Busy,
        Timeout,
    }
}

namespace Elravo.Functions.ADK
{
    /// <summary>What a discovery report says about a device (ADKDiscoverResult.State).</summary>
    public enum DeviceState
    {
        Success,
        SuccessDeviceStatusUpdated,
        ErrorDeviceNotFound,
        ErrorConnectionInterfaceNotFound,
        ErrorSystemInterfaceAccessFailure,
        BTCloseState,
        BTOpenState,
        // Other spellings (037's discovery reports)
        Added = Success,
        Updated = SuccessDeviceStatusUpdated,
        Lose = ErrorDeviceNotFound,
        // Named by Elravo.ADK (037/048) and not held above
        Error = 7,
        Found = 8,
        Lost = 9,
        Update = 10,
        Warning = 11,

    }
}
