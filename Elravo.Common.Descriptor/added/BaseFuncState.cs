// Written from its callers (032's providers, ADK results and job executors): the state a base function reports.
namespace Elravo.Functions.BaseFunc
{
    public enum BaseFuncState
    {
        InProgress,
        Complete,
        Finished,
        Error,
        Cancel,
        Abort = 5,
        IDLE = 7,
        NG = 8,
        Processing = 9,
    }
}
