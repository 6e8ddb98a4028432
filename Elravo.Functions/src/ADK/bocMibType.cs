namespace Elravo.Functions.ADK
{
    /// <summary>
    /// Undefined is 0, which is also default(BocMibType).
    /// </summary>
    public enum BocMibType
    {
        Undefined = 0,
        BOCSupport = 1,
        BOCEnable = 2,
        BOCOPEEnable = 3,
        BOCMySora = 4,
        // Named by Elravo.ADK (037/048) and not held above
        BOCLogConsole = 5,
        BOCLogEnable = 6,
        BOCLogFileLog = 7,
        BOCLogMaxFileSize = 8,

    }
}
