using System.Threading.Tasks;

namespace Elravo.Functions.WF.Job
{
    /// <summary>
    /// delegate method  for <see cref="ISuccessiveInputJobExecutorBase"/>
    /// </summary>
    /// <param name="workflowData"></param>
    public delegate void SuccesivelyDataProcessingCallback(WorkflowData workflowData);

    /// <summary>
    /// Execute a job with input as a pull
    /// </summary>
    public interface ISuccessiveInputJobExecutorBase : IJobExecutorBase
    {
        /// <summary>
        /// Tells the caller whether this executor processes data successively through the callback.
        /// </summary>
        bool IsSuccessivelyDataProcessing { get; }

        /// <summary>
        /// execute method of a pull type
        /// </summary>
        /// <param name="workflowProgress"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        Task<bool> ExecuteSuccessively(WorkflowProgress workflowProgress, SuccesivelyDataProcessingCallback callback);
    }
}
