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
        Completed = 6,
        Deleted = 7,
        ErrorCompleted = 8,
        Failed = 9,
        NoJob = 10,
        Started = 11,
        StartedOnCurrentDevice = 12,
        Success = 13,
        WS_CHECK = 14,
        WS_FAILED = 15,
        WS_INPROGRESS = 16,
        WS_SUCCESSFUL = 17,
        BEGIN = InProgress,
        ERROR = Error,
        CANCELED = Cancel,
        FINISHED = Complete,
        WorkflowPending = InProgress,
        WorkflowCanceled = Cancel,
        WorkflowSucceeded = Complete,
        WorkflowFailed = Error,
    }

    /// <summary>Step of a run that WorkflowProgress reports.</summary>
    public enum WorkflowStage
    {
        PreExecute,
        Execute,
        PostExecute,
        Running = 3,
        INPUT = 4,
        Started = 5,
        Document = 6,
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
        Canceled = 9,
        Completed = 10,
        Failed = 11,
        JS_CHECK = 12,
        JS_EVENT = 13,
        JS_FAILED = 14,
        JS_INPROGRESS = 15,
        JS_PENDING = 16,
        Pausing = 17,
        Standby = 18,
        ERROR = Error,
        CANCELED = Cancel,
        TIMEOUT = 19,
        JobPending = JS_PENDING,
        JobStarted = InProgress,
        JobCanceled = Cancel,
        JobFailed = Error,
    }

    /// <summary>Kind of event a job raises through WorkflowProgress.JobEvent.</summary>
    public enum JobEventType
    {
        WaitForConfirm,
        WaitForProcessing,
        Warning,
        Confirm = 3,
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
