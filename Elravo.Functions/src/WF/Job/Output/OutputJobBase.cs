/*
 * Base for output jobs: it reports OutputJob as the only job capability and makes each subclass
 * declare the input MIME lists it accepts.
 */
using Google.ProtocolBuffers;
using System;
using Elravo.Functions.WF.Job;
using System.Threading;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Util;
using Elravo.Common.Error;

namespace Elravo.Functions.WF.Job.Output
{
  public abstract class OutputJobBase<T> : JobExecutorBase<T>
  {
    /// <summary>
    /// One array shared by every output job instance.
    /// </summary>
    protected static JobType[] _jobType = { JobType.OutputJob };
    public override JobType[] JobCapability => _jobType;

    public abstract string[][] InputMIMEListAsOutputJob { get; }
    /// <summary>
    /// The output MIME list is the input list itself, so output jobs pass through the types they
    /// accept.
    /// </summary>
    public string[][] OutputMimeListAsOutputJob => this.InputMIMEListAsOutputJob;

    public OutputJobBase(ByteString param, Metadata.IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts)
      : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
    {

    }
  }
}
