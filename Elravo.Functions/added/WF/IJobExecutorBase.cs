// Written from its callers (WorkflowExecutor, ISuccessiveInputJobExecutorBase): what every workflow job executor offers; JobExecutorBase implements it.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.Functions.WF.Job
{
    /// <summary>
    /// Workflow job executor: PreExecute, Execute and PostExecute each take the same WorkflowData
    /// and WorkflowProgress and return a bool task. Cancel answers synchronously with a bool.
    /// </summary>
    public interface IJobExecutorBase : IDisposable
    {
        JobType[] JobCapability { get; }
        JobKind JobKind { get; }

        /// <summary>
        /// Returns (string, string) pairs for the given prefix.
        /// </summary>
        IEnumerable<(string, string)> GetJobLogs(string prefix);
        JobRequiredDataInfo GetJobRequiredDataInfo(WorkflowData workflowData);

        Task<bool> PreExecute(WorkflowData workflowData, WorkflowProgress workflowProgress);
        Task<bool> Execute(WorkflowData workflowData, WorkflowProgress workflowProgress);
        Task<bool> PostExecute(WorkflowData workflowData, WorkflowProgress workflowProgress);

        bool Cancel();
    }
}
