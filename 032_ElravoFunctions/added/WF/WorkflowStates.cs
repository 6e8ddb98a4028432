// Written from its callers (WorkflowExecutor, QueueManager, the job executors, 015/033/006 progress handling): the states a workflow and its jobs report.
namespace Elravo.Functions.WF
{
    /// <summary>State of a whole workflow run (WorkflowStateResult.State).</summary>
    public enum WorkflowState
    {
        InProgress,
        Complete,
        Error,
        Cancel,
        MustCancel = 5,
    }

    /// <summary>Step of a run that WorkflowProgress reports.</summary>
    public enum WorkflowStage
    {
        PreExecute,
        Execute,
        PostExecute,
        Running = 3,
    }

    /// <summary>State of one job within a step (WorkflowProgress.JobState).</summary>
    public enum JobState
    {
        InProgress,
        Complete,
        Error,
        Cancel,
        NotifyEvent,
        OpenUI = 5,
        Prepare = 6,
        Uploading = 8,
    }

    /// <summary>Kind of event a job raises through WorkflowProgress.JobEvent.</summary>
    public enum JobEventType
    {
        WaitForConfirm,
        WaitForProcessing,
        Warning,
    }

    /// <summary>State of an item in the QueueManager.</summary>
    public enum QueueItemState
    {
        Waiting,
        Executing,
    }

    /// <summary>State of the QueueManager itself.</summary>
    public enum QueueManagerState
    {
        Idling,
        Running,
    }

    /// <summary>Keys of ImageInfo.AddtionalInfo entries.</summary>
    public enum AdditionalInfoType
    {
        IMAGEINFODETAIL,
        BARCODERESULT,
        SAVEFILETOLOCALRESULT,
    }
}
