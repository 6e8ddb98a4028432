namespace Elravo.Functions.ADK
{
    /// <summary>
    /// Explicit values; Unknown is 5, not the default 0, which is Running.
    /// </summary>
    public enum JobStatus
    {
        Running = 0,
        Error = 1,
        WaitOperation = 2,
        CanceledByUser = 3,
        AbortBySystem = 4,
        Unknown = 5,
        // Named by Elravo.ADK (037/048) and not held above
        ABORTED_FAILURE = 6,
        ABORTED_NORMAL = 7,
        COMPLETED = 8,
        COMPLETED_FAILURE = 9,
        RUNNING = Running,
        UNDEFINED = 10,

    }
}
