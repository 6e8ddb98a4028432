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
    };
}
