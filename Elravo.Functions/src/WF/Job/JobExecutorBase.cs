/*
 * Base for workflow job executors. The constructor turns protocol-buffer bytes into a typed
 * parameter. Each of the three public phases checks the cancellation source, then runs the
 * matching subclass hook through one shared wrapper. The wrapper reports InProgress, runs the
 * hook, then reports Complete, Error or Cancel through the progress callback and rethrows any
 * failure. Each phase call stores its WorkflowProgress in a field that the progress and notify
 * helpers reuse, and image paths reported during a phase are attached to the Complete result, then
 * dropped when the phase ends.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Functions.WF.Metadata;
using System.Threading;
using Elravo.Common.Error;

namespace Elravo.Functions.WF.Job {
    public abstract class JobExecutorBase<ParamType> : ErrorBase, IJobExecutorBase {
        protected Action<WorkflowStateResult> workflowStateCallback;
        protected Action<WorkflowProgress> workflowProgressCallback;
        protected ParamType param;
        /// <summary>
        /// Set by each phase call and by a detected cancellation; the single-argument progress
        /// helper and the notify helper read it, so they work only after a phase has started.
        /// </summary>
        protected WorkflowProgress workflowProgress;
        protected CancellationTokenSource cts;
        private IMetadata _metadata;
        /// <summary>
        /// Image paths from progress reports in the current phase; null until the first one
        /// arrives, and reset to null when the phase ends.
        /// </summary>
        protected List<string> progressResultImages;

        public abstract JobType[] JobCapability { get; }
        public abstract JobKind JobKind { get; }

        public virtual IEnumerable<(string, string)> GetJobLogs(string prefix) {
            // The default yields one pair of empty strings rather than an empty sequence, so
            // callers receive one entry unless a subclass overrides this.
            yield return (string.Empty, string.Empty);
        }

        protected IMetadata WorkflowMetadata => _metadata;

        public JobExecutorBase(ByteString param,
                               IMetadata metadata,
                               Action<WorkflowStateResult> workflowStateCallback,
                               Action<WorkflowProgress> workflowProgressCallback,
                               CancellationTokenSource cts) {
            _metadata = metadata;
            this.workflowStateCallback = workflowStateCallback;
            this.workflowProgressCallback = workflowProgressCallback;
            // DoDeserialize runs here, before cts is assigned and before any derived constructor
            // body, so overrides must not depend on instance fields.
            this.param = DoDeserialize(param);
            this.cts = cts;
        }

        public virtual JobRequiredDataInfo GetJobRequiredDataInfo(WorkflowData workflowData) {
            return DoGetJobRequiredDataInfo(workflowData);
        }

        public virtual async Task<bool> PreExecute(WorkflowData workflowData, WorkflowProgress workflowProgress) {
            // A cancellation seen here is thrown before the wrapper is entered, so it is not
            // converted and gets no PrcsError major code.
            ThrowIfCancellationRequested(workflowProgress);
            return await DoExecuteFunc(workflowData, workflowProgress, DoPreExecute).ConfigureAwait(false);
        }

        public virtual async Task<bool> Execute(WorkflowData workflowData, WorkflowProgress workflowProgress) {
            ThrowIfCancellationRequested(workflowProgress);
            return await DoExecuteFunc(workflowData, workflowProgress, DoExecute).ConfigureAwait(false);
        }

        public virtual async Task<bool> PostExecute(WorkflowData workflowData, WorkflowProgress workflowProgress) {
            ThrowIfCancellationRequested(workflowProgress);
            return await DoExecuteFunc(workflowData, workflowProgress, DoPostExecute).ConfigureAwait(false);
        }

        public bool Cancel() {
            return DoCancel();
        }

        /// <summary>
        /// The given progress object is changed in place and passed to the callback, so the
        /// listener gets the same instance each time with its fields overwritten; without a
        /// callback nothing is changed.
        /// </summary>
        protected void CallProgressCallback(WorkflowProgress workflowProgress, JobState jobstate, JobProgress jobProgress = null, JobResult jobResult = null) {
            if (workflowProgressCallback != null) {
                workflowProgress.JobKind = this.JobKind;
                workflowProgress.JobState = jobstate;
                workflowProgress.JobProgress = jobProgress;
                workflowProgress.JobResult = jobResult;
                workflowProgressCallback(workflowProgress);
            }
        }

        private void ThrowIfCancellationRequested(WorkflowProgress workflowProgress) {
            if (cts.IsCancellationRequested) {
                this.workflowProgress = workflowProgress;
                // Reports Cancel with no JobResult, unlike a cancel caught in the wrapper, which
                // attaches the error info.
                var coreException = new ElravoCoreException(MinorCode.PCancelComplete);
                coreException.SetFunctionCode(FunctionCode);
                CallProgressCallback(this.workflowProgress, JobState.Cancel);
                throw coreException;
            }
        }

        protected void CallProgressCallback(JobProgress jobProgress) {
            CallProgressCallback(workflowProgress, workflowProgress.JobState, jobProgress);
            // Images are collected even when no callback is set. Example: two progress reports
            // with images a and b, then a true result, give a Complete result whose ImagePathArray
            // is [a, b].
            if (jobProgress.ImageInfo != null && !jobProgress.ImageInfo.Equals("")) {
                if (progressResultImages == null) {
                    progressResultImages = new List<string>();
                }
                progressResultImages.Add(jobProgress.ImageInfo);
            }
        }

        protected void CallNotifyEventCallback(JobEventType eventType, IMetadata metadata = null) {
            if (workflowProgressCallback != null) {
                workflowProgress.JobKind = this.JobKind;
                workflowProgress.JobState = JobState.NotifyEvent;
                workflowProgress.JobProgress = null;
                workflowProgress.JobResult = null;
                workflowProgress.JobEvent = new JobEvent(eventType, metadata);
                workflowProgressCallback(workflowProgress);
            }
        }

        // Cancel,Error等の共通処理
        private async Task<bool> DoExecuteFunc(WorkflowData workflowData, WorkflowProgress workflowProgress, Func<WorkflowData, Task<bool>> func) {
            bool findResult = false;
            this.workflowProgress = workflowProgress;
            CallProgressCallback(workflowProgress, JobState.InProgress);
            try {
                findResult = await func(workflowData).ConfigureAwait(false);
                if (findResult) {
                    if (progressResultImages != null) {
                        var jobResult = new JobResult();
                        // A new list is built so the result does not share the collecting list,
                        // which is dropped in the finally block.
                        jobResult.ImagePathArray = new List<string>(progressResultImages);
                        CallProgressCallback(workflowProgress, JobState.Complete, null, jobResult);
                    } else {
                        CallProgressCallback(workflowProgress, JobState.Complete);
                    }
                } else {
                    // A false result is not an exception: it is reported as Error carrying
                    // LastErrorInfo with its major code set to PrcsError, and false is returned
                    // without throwing.
                    var jobResult = new JobResult {
                        ElravoErrorInfo = LastErrorInfo
                    };
                    jobResult.ElravoErrorInfo.SetMajorCode(MajorCode.PrcsError);
                    CallProgressCallback(workflowProgress, JobState.Error, null, jobResult);
                }
            } catch (Exception exception) {
                // Any exception is converted and rethrown, so callers only ever see a
                // ElravoCoreException with major code PrcsError. A cancel minor code is reported
                // as Cancel, not Error.
                var elravoCoreException = ElravoCoreException.ConvertToElravoCoreException(exception, FunctionCode);
                elravoCoreException.SetMajorCode(MajorCode.PrcsError);
                var lastErrorInfo = new ElravoErrorInfo(elravoCoreException);
                var jobResult = new JobResult {
                    ElravoErrorInfo = lastErrorInfo
                };
                if (lastErrorInfo.ElravoCoreErrorCode.GetMinorCode() == MinorCode.PCancelComplete) {
                    CallProgressCallback(workflowProgress, JobState.Cancel, null, jobResult);
                } else {
                    CallProgressCallback(workflowProgress, JobState.Error, null, jobResult);
                }
                throw elravoCoreException;
            } finally {
                if (progressResultImages != null) {
                    // Runs on success, false and exception alike, so images from one phase never
                    // reach the next phase's result.
                    progressResultImages = null;
                }
            }
            return findResult;
        }

        abstract protected JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData);

        abstract protected Task<bool> DoPreExecute(WorkflowData workflowData);
        abstract protected Task<bool> DoPostExecute(WorkflowData workflowData);
        abstract protected Task<bool> DoExecute(WorkflowData workflowData);

        abstract protected ParamType DoDeserialize(ByteString protocolBuffersParam);
        abstract protected bool DoCancel();

        #region Dispose

        private bool disposed;

        protected override void Dispose(bool disposing) {
            // The flag makes repeated Dispose calls no-ops, so the base disposal runs only once.
            if (disposed) {
                return;
            }
            disposed = true;
            base.Dispose(disposing);
        }

        #endregion Dispose
    }
}
