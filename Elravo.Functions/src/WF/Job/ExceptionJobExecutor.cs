/*
 * Simulates failures in a workflow job. Each of the pre, main and post phases throws an
 * ElravoCoreException built from its own code in the deserialized parameter when that code is
 * nonzero. Otherwise the phase succeeds with true. The job declares itself usable as an output,
 * input or filter job, reports the Wait kind and asks for no input data. Its phases run through
 * the base class wrapper, which turns a thrown code into an Error or Cancel progress report and
 * rethrows it.
 */
using Elravo.Common.Descriptor.Workflow;
using Elravo.Functions.WF.Metadata;
using System;
using System.Threading;
using System.Threading.Tasks;
using Google.ProtocolBuffers;
using Elravo.Common.Error;
using Elravo.Common.Util;

namespace Elravo.Functions.WF.Job {
    public class ExceptionJobExecutor : JobExecutorBase<ExceptionJobParam> {
        static private JobType[] _jobType = { JobType.OutputJob, JobType.InputJob, JobType.FilterJob };

        public override JobType[] JobCapability => _jobType;

        public override JobKind JobKind => JobKind.Wait;

        protected override FunctionCode FunctionCode => FunctionCode.WFExceptionJob;

        public ExceptionJobExecutor(ByteString param,
                               IMetadata metadata,
                               Action<WorkflowStateResult> workflowStateCallback,
                               Action<WorkflowProgress> workflowProgressCallback,
                               CancellationTokenSource cts)
            : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts) {
        }

        protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData) {
            return new JobRequiredDataInfo();
        }

        protected override Task<bool> DoPreExecute(WorkflowData workflowData) {
            return Task.Run<bool>(() => {
                // The throw happens inside Task.Run, so it surfaces as a faulted task that the
                // base wrapper catches when it awaits it; a code of 0 means no failure.
                if (param.PreErrorCode != 0) {
                    throw new ElravoCoreException((ElravoCoreErrorCode)param.PreErrorCode);
                }
                return true;
            });
        }

        protected override Task<bool> DoExecute(WorkflowData workflowData) {
            return Task.Run<bool>(() => {
                if (param.DoErrorCode != 0) {
                    throw new ElravoCoreException((ElravoCoreErrorCode)param.DoErrorCode);
                }
                return true;
            });
        }

        protected override Task<bool> DoPostExecute(WorkflowData workflowData) {
            return Task.Run<bool>(() => {
                if (param.PostErrorCode != 0) {
                    throw new ElravoCoreException((ElravoCoreErrorCode)param.PostErrorCode);
                }
                return true;
            });
        }

        protected override ExceptionJobParam DoDeserialize(ByteString protocolBuffersParam) {
            return PBDeserializeHelper.DeserializeToExceptionJobParam(protocolBuffersParam);
        }

        /// <summary>
        /// Nothing runs in the background to stop, so cancel simply reports success.
        /// </summary>
        protected override bool DoCancel() {
            return true;
        }
    }
}
