// Written from its callers (WorkflowExecutor, QueueManager, the job executors, 015/033/006 progress handling): the states a workflow and its jobs report.
namespace Elravo.Functions.WF
{
    /// <summary>
    /// State of a whole workflow run (WorkflowStateResult.State). The engine reports InProgress, Complete, Error and
    /// Cancel; the other names for those states (the push handlers' Started, Success, Failed, WS_*, 015's MustCancel) are aliases.
    /// </summary>
    public enum WorkflowState
    {
        InProgress,
        Complete,
        Error,
        Cancel,
        MustCancel = Cancel,
        Completed = 6,
        Deleted = 7,
        ErrorCompleted = 8,
        Failed = Error,
        NoJob = 10,
        Started = InProgress,
        StartedOnCurrentDevice = 12,
        Success = Complete,
        WS_CHECK = 14,
        WS_FAILED = Error,
        WS_INPROGRESS = InProgress,
        WS_SUCCESSFUL = Complete,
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
        Running = Execute,
        INPUT = Execute,
        Started = PreExecute,
        Document = 6,
    }

    /// <summary>
    /// State of one job within a step (WorkflowProgress.JobState). Names for the states the jobs report are aliases;
    /// Standby is a job that has ended a step with its result (the image paths the push-workflow handler reads).
    /// </summary>
    public enum JobState
    {
        InProgress,
        Complete,
        Error,
        Cancel,
        NotifyEvent,
        OpenUI = NotifyEvent,
        Prepare = 6,
        Uploading = 8,
        Canceled = Cancel,
        Completed = 10,
        Failed = Error,
        JS_CHECK = 12,
        JS_EVENT = NotifyEvent,
        JS_FAILED = Error,
        JS_INPROGRESS = InProgress,
        JS_PENDING = 16,
        Pausing = 17,
        Standby = Complete,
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
        Confirm = Warning,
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
