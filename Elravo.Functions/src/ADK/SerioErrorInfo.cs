namespace Elravo.Functions.ADK
{
    public enum SerioErrorInfo
    {
        /// <summary>
        /// UNKNOWN is 0, so default(SerioErrorInfo) is UNKNOWN. ErrorInfoEvent overrides this
        /// default with COMPLETE.
        /// </summary>
        UNKNOWN = 0,
        /// <summary>
        /// COMPLETE is the only value that ErrorInfoEvent.IsSuccess treats as success.
        /// </summary>
        COMPLETE = 1,        // none.
        CommandError = 2,      // Scan and print are out of sequence.
        SystemError = 3,      // SB internal error.
        AbortByUser = 4,     // Canceled by user.
        Locked = 5,          // Device locked.
        TrmntdBySvr = 6,    // cancelled the job by server.
        NotFind = 7,         // Failed to find target object.
        IlleaGapAram = 8, // Specified illegal value for set property.
        NotPremission = 9, // The user doesn't have permission.
        FuncintLockO = 10,    // Functional restrictions(output).
        FuncintLockI = 11,    // Functional restrictions(input).
        LimiteXceedO = 12,    // Exceed the restricted function number(output).
        LimiteXceedI = 13,    // Exceed the restricted function number(input).
        SystemBusy = 14,              // System is busy.
        AbilityError = 15,    // Printer hardware error occured.//XPSP275:Used for error printing 
        /// <summary>
        /// The numbers are explicit and contiguous from 0 to 21. Keep them unchanged so codes
        /// stored or received elsewhere keep their meaning.
        /// </summary>
        CommError = 16,	//Communication error.
        EventTimeOut = 17, // Timeout waiting for set user option.		
        SessionTimeOut = 18, // Timeout waiting for same Job's GetJobInfo has issued continuously: USCANWARE-2223.
        UITimeOut = 19, // The screen was not changed within the time limit: USCANWARE-2223.
        SetUpError = 20, // Printer registration failed: USCANWARE-646
        OtherError = 21,
        CommandAlreadyComplete = 22,
        CommandDeleteSession = 23,
        // Named by Elravo.ADK (037/048) and not held above
        ERR_INFO_INPUT_TRAY_UNIT_OFF = 24,
        ERR_INFO_NONE = COMPLETE, // the kit's "none"
        ERR_INFO_NO_FUNCTION = 26,
        ERR_INFO_NO_PAPER = 27,
        ERR_INFO_NO_PEPER = 28,
        ERR_INFO_OPEN_COVER = 29,
        ERR_INFO_OPERATION_MODE_OFF = 30,
        ERR_INFO_OUT_OF_TONER = 31,
        ERR_INFO_PAPER_DETECT_LONG = 32,
        ERR_INFO_PAPER_EJECT = 33,
        ERR_INFO_PAPER_JAM = 34,
        ERR_INFO_PAPER_JAM_LOCATION = 35,
        ERR_INFO_PARTIAL_COMPLETION = 36,
        ERR_INFO_PUNCH_SCRAP_FULL = 37,
        ERR_INFO_SASOJ_LOCATION = 38,
        ERR_INFO_SAS_JAM = 39,
        ERR_INFO_SAS_OPEN_COVER = 40,
        ERR_INFO_SAS_PAPER_LARGE = 41,
        ERR_INFO_STAPLE_AT_UNIT_ERR = 42,
        ERR_INFO_STAPLE_JAM = 43,
        ERR_INFO_TONER_EMPTY = 44,
        ERR_INFO_TONER_INSTALLED = 45,

    };
}
