/*
 * Implements a job that does no data work and only sleeps: the pre-execute, execute and
 * post-execute phases each check the shared cancellation source, then block for that phase's wait
 * length from the deserialized parameter. Cancelling the source makes any running wait throw an
 * OperationCanceledException.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Functions.WF.Metadata;
using Google.ProtocolBuffers;

namespace Elravo.Functions.WF.Job
{
    public class WaitJobExecutor : JobExecutorBase<WaitJobParam>
    {
        public override JobType[] JobCapability => _jobType;

        public override JobKind JobKind => JobKind.Wait;

        protected override FunctionCode FunctionCode => (FunctionCode)0xFE0000;

        public WaitJobExecutor(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts)
            : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
        {
        }

        protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
        {
            // The job reads no input data, so it returns an empty requirement info.
            return new JobRequiredDataInfo();
        }

        protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
        {
            return await Task<bool>.Run(
                () =>
                {
                    cts.Token.ThrowIfCancellationRequested();

                    // The warning is added before the delay, so it is kept even if the pre-wait is
                    // cancelled.
                    workflowData.Metadata.Add(
                        MetadataKey.WarningsOnJob,
                        $"Warning from WaitJob , wait {param.DoWait} ms");

                    // Wait(token) blocks this pool thread and throws OperationCanceledException as
                    // soon as the token is cancelled, without waiting out the delay.
                    Task.Delay(param.PreWait).Wait(cts.Token);

                    return true;
                });
        }

        protected override async Task<bool> DoExecute(WorkflowData workflowData)
        {
            return await Task<bool>.Run(
                () =>
                {
                    cts.Token.ThrowIfCancellationRequested();

                    // For example, a DoWait of 500 blocks for about 500 ms unless cts is cancelled
                    // first.
                    Task.Delay(param.DoWait).Wait(cts.Token);

                    return true;
                });
        }

        protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
        {
            return await Task<bool>.Run(
                () =>
                {
                    cts.Token.ThrowIfCancellationRequested();

                    Task.Delay(param.PostWait).Wait(cts.Token);

                    return true;
                });
        }

        protected override WaitJobParam DoDeserialize(ByteString protocolBuffersParam)
        {
            return PBDeserializeHelper.DeserializeToWaitJobParam(protocolBuffersParam);
        }

        protected override bool DoCancel()
        {
            // Returns true without acting itself; each phase's wait ends through the shared cts
            // token.
            return true;
        }

        /// <summary>
        /// This array is static, so every instance shares it; it lists the job types this executor
        /// reports it can run.
        /// </summary>
        private static JobType[] _jobType = new JobType[] { JobType.OutputJob, JobType.InputJob, JobType.FilterJob };
    }
}
