// Written from its callers (032's job executors and WorkflowProgress, 015/033 progress handling): what a workflow job does.
namespace Elravo.Functions.WF.Job
{
    public enum JobKind
    {
        Input = Scan,
        Filter = SaveFileToLocal,
        Output = 2,
        Scan,
        LoadFileFromLocal,
        ReadBarcode,
        ConvertImage,
        ImageCompositing,
        Print,
        SaveFileToLocal,
        SaveFileToFTP,
        SaveFileToCloud,
        SaveFileToSharePoint,
        SaveFileToSharePointOnline,
        SaveFileToEmail,
        SendEmail,
        SendMailBySMTP,
        OpenByApplication,
        Wait,
    }

    /// <summary>Where a job may stand in a workflow (IJobExecutorBase.JobCapability).</summary>
    public enum JobType
    {
        InputJob,
        FilterJob,
        OutputJob,
    }
}
