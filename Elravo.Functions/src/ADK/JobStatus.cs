/*
 * Job states, with an upper-case group after the first. RUNNING aliases Running at zero, so the
 * two compare equal and one switch cannot list both.
 */
namespace Elravo.Functions.ADK
{
    public enum JobStatus
    {
        Running = 0,
        Error = 1,
        WaitOperation = 2,
        CanceledByUser = 3,
        AbortBySystem = 4,
        Unknown = 5,
        Cancel = 6,
        Done = 7,
        Print = 8,
        Stop = 9,
        WaitForContinue = 10,
        // Named by Elravo.ADK (037/048) and not held above
        ABORTED_FAILURE = 11,
        ABORTED_NORMAL = 12,
        COMPLETED = 13,
        COMPLETED_FAILURE = 14,
        RUNNING = Running,
        UNDEFINED = 15,

    }
}
