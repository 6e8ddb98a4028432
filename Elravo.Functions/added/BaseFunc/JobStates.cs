// Written from its callers (PrintProvider/PrintProgress, FaxTxProvider/FaxTxProgress): the progress states the providers hand to their callers.
namespace Elravo.Functions.BaseFunc
{
    public enum PrintJobState
    {
        WaitingInQueue,
        InProcessingPrepareData,
        InProcessingSendData,
        UserInterventionRequired,
    }

    public enum FaxTxJobState
    {
        InProcessingPrepareData,
        InProcessingSendData,
    }
}
