/*
 * Loads, saves and queues workflow descriptors, and builds new ones step by step. Static members
 * read or write a workflow through the IFileIO registered in RDI, hand a workflow to the
 * QueueManager singleton, or return a copy with jobs of a given id removed. Instance members share
 * one private builder: a CreateFrom overload sets up its fields, AddJobAsInput, AddJobAsFilter and
 * AddJobAsOutput append serialized jobs, and Build stamps the update time and produces the
 * message. Calls on one instance therefore work on the same workflow in progress until CreateFrom
 * from bytes clears it.
 */
using Elravo.Common;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Log;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Elravo.Functions.WF.Helper
{
  public class WFHelper
  {
    /// <summary>
    /// The builder is created once here and reused by every CreateFrom, AddJob and Build call on
    /// this instance, so those calls all act on one shared workflow.
    /// </summary>
    public WFHelper()
    {
      wfBuilder = new Common.Descriptor.Workflow.Workflow.Builder();
    }

    public static async Task<string> RunInQueue(Common.Descriptor.Workflow.Workflow workflow, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback)
    {
      await LogOutput.LogWriteAsync(LogOutput.Event.Entry, "RunInQueue", LogOutput.TypeMethodTrace, null, new object[] { workflow, workflowStateCallback, workflowProgressCallback }, "", "", "", 0, 0).ConfigureAwait(false);

      // The workflow and both callbacks go to Enqueue unchanged, and its string result is returned
      // as is; only the log write is awaited, and the enqueue itself runs synchronously.
      return QueueManager.GetInstance().Enqueue(workflow, workflowStateCallback, workflowProgressCallback);
    }

    public static async Task<Common.Descriptor.Workflow.Workflow> LoadFrom(string fileName)
    {
      await LogOutput.LogWriteAsync(LogOutput.Event.Entry, "LoadFrom", LogOutput.TypeMethodTrace, null, new object[] { fileName }, "", "", "", 0, 0).ConfigureAwait(false);

      // File access goes only through the IFileIO implementation registered in RDI; without one,
      // an invalid-arguments error is thrown before any file is opened.
      if (RDI.IsRegistered<IFileIO>())
      {
        using (var stream = await RDI.Resolve<IFileIO>().GetFileStream(fileName, FileOpenMode.Open, FileAccessMode.Read).ConfigureAwait(false))
        {
          // The stream is disposed when the using block ends, after ParseFrom has read it.
          return Common.Descriptor.Workflow.Workflow.ParseFrom(stream);
        }
      }
      else
      {
        throw new ElravoCoreException("IFileIO injection is required", ElravoCoreErrorCode.InvalidArguments);
      }
    }

    public static async Task<Common.Descriptor.Workflow.Workflow> LoadFrom(byte[] data)
    {
      await LogOutput.LogWriteAsync(LogOutput.Event.Entry, "LoadFrom", LogOutput.TypeMethodTrace, null, new object[] { data }, "", "", "", 0, 0).ConfigureAwait(false);

      return Common.Descriptor.Workflow.Workflow.ParseFrom(data);
    }

    public static async Task SaveAs(Common.Descriptor.Workflow.Workflow workflow, string fileName)
    {
      await LogOutput.LogWriteAsync(LogOutput.Event.Entry, "SaveAs", LogOutput.TypeMethodTrace, null, new object[] { workflow, fileName }, "", "", "", 0, 0).ConfigureAwait(false);

      if (RDI.IsRegistered<IFileIO>())
      {
        // The target is opened in Create mode for writing, and the stream is disposed once WriteTo
        // returns.
        using (var stream = await RDI.Resolve<IFileIO>().GetFileStream(fileName, FileOpenMode.Create, FileAccessMode.Write).ConfigureAwait(false))
        {
          workflow.WriteTo(stream);
        }
      }
      else
      {
        throw new ElravoCoreException("IFileIO injection is required", ElravoCoreErrorCode.InvalidArguments);
      }
    }


    /// <summary>
    /// Begin of building WorkflowJson from componets
    /// </summary>
    /// <param name="name">String containing the name</param>
    /// <param name="comment">String containing the comment</param>
    /// <param name="type">Type__CDL_DEF, Type_SDL_DEF, Type_Execution_Control</param>
    /// <param name="iconUri">icon URI</param>
    /// <param name="iconData">icon data</param>
    /// <param name="accessRights">Access rights</param>
    /// <returns>true if correctly combined/false, error occured</returns>
    public bool CreateFrom(string name,
                            string comment,
                            Common.Descriptor.Workflow.Workflow.Types.WorkflowType type,
                            string iconUri = "",
                            string iconData = "",
                            string accessRights = "D:AI(A;ID;FA;;;WD)")
    {
      // UUID
      Guid guid = Guid.NewGuid();
      // Each call draws a new random id, so two workflows created from identical arguments still
      // differ in Uuid.
      wfBuilder.SetUuid(guid.ToString());

      // CreatedDate and UpdatedDate
      string dateTime = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'");
      // Created and updated dates get the same string here; Build later overwrites only the
      // updated date.
      wfBuilder.SetCreatedDate(dateTime);
      wfBuilder.SetUpdatedDate(dateTime);

      // RequireConfirmation
      wfBuilder.SetRequireConfirmation(false);

      // IconUri
      wfBuilder.SetIconUri(iconUri);

      // IconData
      wfBuilder.SetIconData(iconData);

      // Access rights
      //
      // "D:AI(A;ID;FA;;;WD)" is SDDL (Security Descriptor Definition Language)
      // https://msdn.microsoft.com/ja-jp/library/windows/desktop/aa379567(v=vs.85).aspx
      wfBuilder.SetAccessRights(accessRights);

      // Descriptor
      var description = new Common.Descriptor.Workflow.WorkflowDescription.Builder();
      description.SetName(name);
      description.SetComment(comment);
      // The description is stored as a finished message, so later changes to the local description
      // builder would not reach the workflow.
      wfBuilder.SetDescription(description.Build());

      // Workflow type
      // Type__CDL_DEF, Type_SDL_DEF, Type_Execution_Control
      wfBuilder.SetWorkflowType(type);

      // The builder is not cleared first, so jobs added earlier on this instance stay in place;
      // every path returns true.
      return true;
    }

    /// <summary>
    /// Begin of building WorkflowJson from existing one
    /// </summary>
    /// <param name="workflow">DescriptorMessage containing the workflow</param>
    /// <returns>true if correctly loaded/false, error occured</returns>
    public bool CreateFrom(byte[] workflow)
    {
      // Clearing first makes the builder hold only the fields parsed from the bytes, rather than a
      // merge with whatever it already held.
      wfBuilder.Clear();
      wfBuilder.MergeFrom(workflow);
      return true;
    }

    public bool CreateFrom(Common.Descriptor.Workflow.Workflow workflow)
    {
      // Serializing to bytes routes the message through the byte overload, so the same
      // clear-then-merge rule applies.
      return CreateFrom(workflow.ToByteArray());
    }


    /// <summary>
    /// Builder for adding job
    /// </summary>
    /// <returns>number of jobs as inputs, workflow_number_of_input_jobs_out</returns>
    public int AddJobAsInput(string job_id,
                            Google.ProtocolBuffers.ByteString job_data)
    {
      var job = new Common.Descriptor.Workflow.SerializedJob.Builder();

      // set job_id
      job.SetJobId(job_id);

      // add job_data
      job.SetJobData(job_data);
      // The finished job goes through the message overload, so both overloads return the same
      // count.
      return AddJobAsInput(job.Build());
    }

    public int AddJobAsInput(Common.Descriptor.Workflow.SerializedJob job)
    {
      // set one job as inputs
      wfBuilder.AddInputJobs(job);

      // The count covers every input job on the builder; starting from an empty builder, two calls
      // return 1 and then 2.
      return wfBuilder.InputJobsCount;
    }

    /// <summary>
    /// Builder for adding job
    /// </summary>
    /// <returns>number of jobs as filters, workflow_number_of_filter_jobs_out</returns>
    public int AddJobAsFilter(string job_id,
                             Google.ProtocolBuffers.ByteString job_data)
    {
      var job = new Common.Descriptor.Workflow.SerializedJob.Builder();

      // set job_id
      job.SetJobId(job_id);
      // add job_data
      job.SetJobData(job_data);
      return AddJobAsFilter(job.Build());
    }

    public int AddJobAsFilter(Common.Descriptor.Workflow.SerializedJob job)
    {
      // set one job as filters
      wfBuilder.AddFilterJobs(job);

      // As with inputs, the result is the total number of filter jobs on the builder, not just
      // this call's job.
      return wfBuilder.FilterJobsCount;
    }

    /// <summary>
    /// Builder for adding job
    /// </summary>
    /// <returns>number of jobs as outputs, workflow_number_of_output_jobs_out</returns>
    public int AddJobAsOutput(string job_id,
                             Google.ProtocolBuffers.ByteString job_data)
    {
      // serialize job_data into SerializedJob
      var job = new Common.Descriptor.Workflow.SerializedJob.Builder();

      // set job_id
      job.SetJobId(job_id);

      // add job_data
      job.SetJobData(job_data);
      return AddJobAsOutput(job.Build());
    }

    public int AddJobAsOutput(Common.Descriptor.Workflow.SerializedJob job)
    {
      // set one job as outputs
      wfBuilder.AddOutputJobs(job);

      // The result is the total number of output jobs now on the builder.
      return wfBuilder.OutputJobsCount;
    }

    public Common.Descriptor.Workflow.Workflow Build()
    {
      try
      {
        // set updated_date
        wfBuilder.SetUpdatedDate(DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"));
        // UpdatedDate is restamped on each call, so two Build calls seconds apart give different
        // updated dates but the same created date.
        return wfBuilder.Build();
      }
      catch (Exception e)
      {
        ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Core, MajorCode.None, MinorCode.None);
      }
      return null;
    }

    public static bool RemoveJobFromInput(ref Common.Descriptor.Workflow.Workflow workflow, string jobId)
    {
      if (workflow == null || jobId == null)
      {
        return false;
      }

      var wfBuilder = workflow.ToBuilder();
      // The filter reads the original message's list, not the builder's, so clearing the builder
      // below does not empty this lazy sequence before AddRange enumerates it; every job with a
      // matching id is dropped, duplicates included.
      var remainingInputJobs = workflow.InputJobsList.Where(j => j.JobId != jobId);
      wfBuilder.ClearInputJobs()
               .AddRangeInputJobs(remainingInputJobs);
      // The caller's variable is replaced through ref by the rebuilt message, since the original
      // message is not edited in place.
      workflow = wfBuilder.Build();
      // True only means both arguments were non-null; if no job matched, the workflow is rebuilt
      // with the same jobs.
      return true;
    }

    public static bool RemoveJobFromFilter(ref Common.Descriptor.Workflow.Workflow workflow, string jobId)
    {
      if(workflow == null || jobId == null)
      {
        return false;
      }

      var wfBuilder = workflow.ToBuilder();
      // Same rule as for inputs: the lazy filter reads the original message, and all filter jobs
      // with this id are removed.
      var remainingFilterJobs =workflow.FilterJobsList.Where(j => j.JobId != jobId);
      wfBuilder.ClearFilterJobs()
               .AddRangeFilterJobs(remainingFilterJobs);
      workflow = wfBuilder.Build();
      return true;
    }

    public static bool RemoveJobFromOutput(ref Common.Descriptor.Workflow.Workflow workflow, string jobId)
    {
      if (workflow == null || jobId == null)
      {
        return false;
      }
      var wfBuilder = workflow.ToBuilder();
      // All output jobs with this id are removed, and the method still returns true when none
      // matched.
      var remainingOutputJobs = workflow.OutputJobsList.Where(j => j.JobId != jobId);
      wfBuilder.ClearOutputJobs()
               .AddRangeOutputJobs(remainingOutputJobs);
      workflow = wfBuilder.Build();
      return true;
    }

    // workflow作成用の構造体;
    private Common.Descriptor.Workflow.Workflow.Builder wfBuilder;
  }
}
