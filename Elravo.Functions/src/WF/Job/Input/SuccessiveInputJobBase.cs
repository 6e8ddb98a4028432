/*
 * Runs an input job in successive mode by delegating the work to the abstract
 * DoExecuteSuccessively and turning its outcome into progress callbacks. ExecuteSuccessively
 * stores the progress object and reports InProgress. It then reports Complete with any collected
 * result images, or Error with LastErrorInfo. On an exception it reports Cancel or Error and
 * rethrows a converted exception. The collected images are set to null in every path.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Google.ProtocolBuffers;

using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.WF.Metadata;

namespace Elravo.Functions.WF.Job.Input
{
    public abstract class SuccessiveInputJobBase<T> : InputJobBase<T>, ISuccessiveInputJobExecutorBase
    {
        public abstract bool IsSuccessivelyDataProcessing { get; }

        public SuccessiveInputJobBase(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts) : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
        {
        }

        /// <summary>
        /// JobのExecuteメソッド
        /// </summary>
        public async Task<bool> ExecuteSuccessively(WorkflowProgress workflowProgress, SuccesivelyDataProcessingCallback callback)
        {
            this.workflowProgress = workflowProgress;
            // InProgress is reported before any work starts, so observers see it even if
            // DoExecuteSuccessively throws at once.
            CallProgressCallback(workflowProgress, JobState.InProgress, null, null);
            try
            {
                var result = await DoExecuteSuccessively(workflowProgress, callback).ConfigureAwait(false);
                if (result)
                {
                    // A null collection means no images were gathered, so Complete is reported
                    // without a JobResult.
                    if (this.progressResultImages != null)
                    {
                        // A new list is built from the collected images, so the result does not
                        // share the field's collection.
                        var jobResult = new JobResult() { ImagePathArray = new List<string>(this.progressResultImages) };
                        this.CallProgressCallback(workflowProgress, JobState.Complete, null, jobResult);
                    }
                    else
                    {
                        this.CallProgressCallback(workflowProgress, JobState.Complete, null, null);
                    }
                }
                else
                {
                    var jobResult = new JobResult() { ElravoErrorInfo = this.LastErrorInfo };
                    // The major code is overwritten with WF whatever code the stored error
                    // carried.
                    jobResult.ElravoErrorInfo.SetMajorCode(MajorCode.WF);
                    this.CallProgressCallback(workflowProgress, JobState.Error, null, jobResult);
                }

                return result;
            }
            catch (Exception ex)
            {
                var elravoException = ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode, MajorCode.Unknown, MinorCode.Unknown);
                elravoException.SetMajorCode(MajorCode.WF);
                var elravoInfo = new ElravoErrorInfo(elravoException);
                var jobResult = new JobResult() { ElravoErrorInfo = elravoInfo };
                // Cancellation is recognised only by the InputJobCanceled minor code; any other
                // minor code is reported as Error.
                if (elravoInfo.ElravoCoreErrorCode.GetMinorCode() == MinorCode.InputJobCanceled)
                {
                    this.CallProgressCallback(workflowProgress, JobState.Cancel, null, jobResult);
                }
                else
                {
                    this.CallProgressCallback(workflowProgress, JobState.Error, null, jobResult);
                }

                // Callers receive the converted exception with major code WF, not the original
                // exception.
                throw elravoException;
            }
            finally
            {
                this.progressResultImages = null;
            }
        }

        /// <summary>
        /// A false return is reported as Error using LastErrorInfo.
        /// </summary>
        protected abstract Task<bool> DoExecuteSuccessively(WorkflowProgress workflowProgress, SuccesivelyDataProcessingCallback callback);
        
    }
}
