namespace Elravo.Functions.ADK
{
    /// <summary>
    /// Values are explicit; keep them fixed so stored or exchanged numbers keep their meaning.
    /// </summary>
    public enum ADKScanAdfState
    {
        ConnectionError = 0,
        DeviceError = 1,
        Exists = 2,
        NotExists = 3,
        NoADF = 4,
        Cancel = 5,
        NonSeparableMode = 6,
        // Named by Elravo.ADK (037/048) and not held above
        Check = 7,
        Detached = 8,
        Empty = NotExists,
        ErrorDocReady = 10,
        Left = Exists,
        NearEnd = 12,
        NotSet = 13,
        // Named by Elravo.ADK (037/048) and not held above
        ADF_STATE_CLOSE = 14,
        ADF_STATE_COVER_OPEN = 15,
        ADF_STATE_JAM = 16,
        ADF_STATE_MULTIFEED = 17,
        ADF_STATE_NOPAPER = 18,
        ADF_STATE_OK = 19,
        ADF_STATE_SCANING_INTERRUPT = 20,


    }
}
