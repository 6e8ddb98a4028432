/*
 * Runs a workflow made of serialized input, filter and output jobs and reports its state and
 * progress through callbacks. Each run builds the job instances by reflection, writes a workflow
 * log, and creates a cache folder. It then drives every job through PreExecute, Execute and
 * PostExecute, going input, filter, output in each stage. When an input job processes data
 * successively, Execute runs as a pipeline: a background task runs input jobs and queues batches,
 * and a loop feeds them through filter and output jobs via a per-job merger. A one-slot semaphore
 * and a lock coordinate runs, Cancel and Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Log;
using Elravo.Functions.WF.Job;
using Elravo.Common.Util;
using Elravo.Functions.Log;
using Elravo.Functions.WF.Job.Input;
using Elravo.Functions.WF.Job.Output;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Util;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Functions.WF.Job.Filter;

namespace Elravo.Functions.WF
{
    /// <summary>
    /// StartWorkflow refuses a second run while the semaphore is held, so one executor runs its
    /// workflow one run at a time.
    /// </summary>
    public class WorkflowExecutor : DisposableBase
    {
        #region property
        public string RegisterID { get; private set; }
        public Workflow Workflow { get; private set; }
        public UserAuthenticationInfo userAuthenticationInfo { get; private set; }
        public bool IsHighEndModel { get; private set; }
        /// <summary>
        /// Serialized to JSON into the shared metadata store at the start of each run, where the
        /// jobs of that run can read it.
        /// </summary>
        public Elravo.Functions.WF.Metadata.EmailServerSettingInfo EmailServerSettingInfo { get; private set; }

        /// <summary>
        /// Passed into the progress object of each input job in pipeline mode; the byte-array
        /// constructor leaves it false, while the other constructor defaults it to true.
        /// </summary>
        public bool IsPullWorkflow { get; private set; }

        #endregion

        #region private field
        /// <summary>
        /// One slot, held for a whole run: a second StartWorkflow during a run gets Error at once,
        /// and Cancel uses a successful TryLock to learn that nothing is running.
        /// </summary>
        private TryLockSemaphore sem = new TryLockSemaphore(1);
        /// <summary>
        /// Guards the semaphore and cancellation source so Cancel, the end-of-run cleanup and
        /// Dispose don't touch them at the same time.
        /// </summary>
        private object lockObj = new object();
        /// <summary>
        /// Set by Dispose; after that Cancel returns false and the end-of-run cleanup leaves the
        /// already disposed semaphore and source alone.
        /// </summary>
        private bool disposed;
        private Action<WorkflowStateResult> workflowStateCallback;
        private Action<WorkflowProgress> progressCallback;
        private Action twoInOneCallback;
        /// <summary>
        /// Handed to every job's constructor, so cancelling it reaches all jobs of the run;
        /// replaced by a fresh source after a run that saw cancellation.
        /// </summary>
        private CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// One store handed to every job instance, so the values StartWorkflow adds (mail settings,
        /// cache folder, workflow name, counter, multi-page type) are visible to all jobs in all
        /// stages.
        /// </summary>
        private IMetadata WorkflowMetadata { get; } = new WorkflowMetadata();
        /// <summary>
        /// The job now being called, set by the sequential and pipeline loops before each call so
        /// Cancel can forward to it.
        /// </summary>
        private IJobExecutorBase currentJobExecutor;
        /// <summary>
        /// The input job running on the pipeline's background task, tracked apart from
        /// currentJobExecutor because the consumer loop changes that one at the same time.
        /// </summary>
        private IJobExecutorBase currentInputJobExecutor;
        private IExecutionEnvironmentInfo executionEnvironmentInfo;
        private IFileIO fileIO;
        #endregion

        #region constructor
        /// <summary>
        /// Resolves the execution environment and file IO services from the DI container; no job is
        /// created here, that happens per run in StartWorkflow.
        /// </summary>
        public WorkflowExecutor(string registerId, Workflow workflow, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> progressCallback, Action twoInOneCallback = null, UserAuthenticationInfo userAuthenticationInfo = null, bool isHighEndModel = false, Elravo.Functions.WF.Metadata.EmailServerSettingInfo emailServerSetting = null, bool isPullWorkflow = true)
        {
            RegisterID = registerId;
            Workflow = workflow;
            this.workflowStateCallback = workflowStateCallback;
            this.progressCallback = progressCallback;
            this.twoInOneCallback = twoInOneCallback;
            executionEnvironmentInfo = RDI.Resolve<IExecutionEnvironmentInfo>();
            fileIO = RDI.Resolve<IFileIO>();
            this.userAuthenticationInfo = userAuthenticationInfo;
            IsHighEndModel = isHighEndModel;
            EmailServerSettingInfo = emailServerSetting;
            IsPullWorkflow = isPullWorkflow;
        }

        /// <summary>
        /// Parses the workflow from its serialized bytes; the optional settings of the other
        /// constructor keep their defaults, so two-in-one callback, user info and mail settings are
        /// null and both flags are false.
        /// </summary>
        public WorkflowExecutor(string registerId, byte[] workflow, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> progressCallback)
        {
            RegisterID = registerId;
            Workflow = Workflow.ParseFrom(workflow);
            this.workflowStateCallback = workflowStateCallback;
            this.progressCallback = progressCallback;
            executionEnvironmentInfo = RDI.Resolve<IExecutionEnvironmentInfo>();
            fileIO = RDI.Resolve<IFileIO>();
        }
        #endregion

        /// <summary>
        /// Returns the final state, which is also sent to the state callback. When jobReactCallback
        /// is given it sees each job's bool result with its progress, and its return value replaces
        /// that result, so returning false stops the run as Error. The work runs on a thread-pool
        /// task that keeps the semaphore until the finally block.
        /// </summary>
        public async Task<WorkflowState> StartWorkflow(Func<bool, WorkflowProgress, bool> jobReactCallback = null)
        {
            // A run already in progress keeps the semaphore, so this call returns Error without
            // touching that run or calling any callback.
            if (!sem.TryLock()) return WorkflowState.Error;

            return await Task.Run(async () =>
            {
                string workingData = null;
                WorkflowContainer wfContainer = null;
                WorkflowState wfs;
                try
                {
                    WorkflowStateResult result = new WorkflowStateResult(WorkflowState.InProgress);
                    workflowStateCallback?.Invoke(result);
                    // Stored as JSON in the metadata store that every job of this run receives.
                    WorkflowMetadata.Add(MetadataKey.EmailServerSettingInfo, EmailServerSettingInfo.SerializeToJson(EmailServerSettingInfo));
                    // Creates every job instance by reflection; a job id that doesn't resolve to a
                    // type throws here, inside the try, and the run ends as Error.
                    wfContainer = new WorkflowContainer(this);

                    #region write logs
                    //記錄log要放在這邊
                    var logDictinary = new Dictionary<string, string>();
                    // Workflow-level entries go in first, so when a job log below repeats one of
                    // these keys the workflow's value is kept.
                    logDictinary.Add($"{JalveVikConstant.Workflow.Header}.Name", Workflow.Description.Name);
                    logDictinary.Add($"{JalveVikConstant.Workflow.Header}.Comment", Workflow.Description.Comment);
                    logDictinary.Add($"{JalveVikConstant.Workflow.Header}.Uuid", Workflow.Uuid);
                    logDictinary.Add($"{JalveVikConstant.Workflow.Header}.IsPushWorkflowForImport", Workflow.IsPushWorkflowForImport.ToString());
                    logDictinary.Add($"{JalveVikConstant.Workflow.Header}.IsExportWorkflow", Workflow.IsExportWorkflow.ToString());

                    // 加入不包含wfinfo.json裡的WFLog
                    foreach (var flowLog in Workflow.LogDictionalyList)
                    {
                        // Uses Add, so a key repeating one already in the dictionary throws and
                        // the run ends as Error; the job logs below check for duplicates instead.
                        logDictinary.Add(flowLog.Key, flowLog.Value);
                    }

                    var logOutputJob = wfContainer.InputJobArray.Concat(wfContainer.FilterJobArray).ToArray();

                    // 收集所有 IInputJob的log
                    foreach (var item in wfContainer.InputJobArray)
                    {
                        // Each job yields (key, value) pairs under the given prefix; empty keys
                        // are dropped and the first value for a key wins, so earlier jobs take
                        // precedence over later ones.
                        foreach (var jobLog in item.GetJobLogs($"{JalveVikConstant.Workflow.InputJob}"))
                        {
                            var jobLogKey = jobLog.Item1;
                            var jobLogValue = jobLog.Item2;

                            if (string.IsNullOrEmpty(jobLogKey) == false)
                            {
                                if (logDictinary.ContainsKey(jobLogKey) == false)
                                {
                                    logDictinary.Add(jobLogKey, jobLogValue);
                                }
                            }
                        }
                    }
                    // 收集所有 IFilterJob 的log
                    foreach (var item in wfContainer.FilterJobArray)
                    {
                        // Same filtering as for input jobs and applied after them, so a filter job
                        // can't replace a key an input job already logged.
                        foreach (var jobLog in item.GetJobLogs($"{JalveVikConstant.Workflow.FilterJob}"))
                        {
                            var jobLogKey = jobLog.Item1;
                            var jobLogValue = jobLog.Item2;

                            if (string.IsNullOrEmpty(jobLogKey) == false)
                            {
                                if (logDictinary.ContainsKey(jobLogKey) == false)
                                {
                                    logDictinary.Add(jobLogKey, jobLogValue);
                                }
                            }
                        }
                    }
                    // 收集所有 IOutputJob 的log
                    foreach (var item in wfContainer.OutputJobArray)
                    {
                        var outputClassType = item.GetType().ToString();
                        // Output jobs come last, so their keys are kept only when no workflow,
                        // input or filter entry already used them.
                        foreach (var jobLog in item.GetJobLogs($"{JalveVikConstant.Workflow.OutputJob}"))
                        {
                            var jobLogKey = jobLog.Item1;
                            var jobLogValue = jobLog.Item2;

                            if (string.IsNullOrEmpty(jobLogKey) == false)
                            {
                                if (logDictinary.ContainsKey(jobLogKey) == false)
                                {
                                    logDictinary.Add(jobLogKey, jobLogValue);
                                }
                            }
                        }

                    }
                    //記錄log至WorkflowLog.table，此方法非同步，請勿在此進行依競可能會因非同步而導致Log順序異常。
                    await LogOutput.LogWriteAsync(logDictinary).ConfigureAwait(false);
                    #endregion

                    // A folder named by a new GUID in N format (32 hex digits, no dashes) under
                    // the workflow cache folder, so each run gets its own cache directory, deleted
                    // again in the finally block.
                    workingData = Path.Combine(fileIO.GetWorkflowCacheFolderPath(), Guid.NewGuid().ToString("N"));
                    await CreateDirectory(workingData).ConfigureAwait(false);

                    // Added before PreExecute so every job can read the cache folder, name and
                    // counter value in all three stages.
                    WorkflowMetadata.Add(MetadataKey.CacheDirectory, workingData);
                    WorkflowMetadata.Add(MetadataKey.WorkFlowName, Workflow.Description.Name);
                    var ccService = RDI.Resolve<ICcCounterService>();
                    WorkflowMetadata.Add(MetadataKey.CcCounter, ccService.GetCcCount().ToString());

                    // Takes the first local save job among filter jobs, else among output jobs;
                    // only when its output type is one of the four multi-page formats is the type
                    // name added, otherwise the key stays absent.
                    var savingJob = wfContainer.FilterJobArray.FirstOrDefault(j => j is SaveFileToLocalExecutor)
                                    ?? wfContainer.OutputJobArray.FirstOrDefault(j => j is SaveFileToLocalExecutor);
                    if (savingJob != null)
                    {
                        var type = ((SaveFileToLocalExecutor)savingJob).OutputFileType;
                        if (type == FileType.MULTI_TIFF ||
                            type == FileType.MultiPageBmp ||
                            type == FileType.SepTiff ||
                            type == FileType.SepCompTiff)
                        {
                            WorkflowMetadata.Add(MetadataKey.MultiPageFile, type.ToString());
                        }
                    }

                    // In sequential mode this one object is passed to every job in every stage, so
                    // what one job writes into it is seen by the jobs after it.
                    var workflowData = new WorkflowData { IsHighEndModel = IsHighEndModel };

                    // 依輸入/過濾/輸出順序依次執行
                    await DoExecuteJobsSequencially(wfContainer, workflowData, async (job, wfData, jobIndex) => {
                        // PreExecute runs for every job before any job executes; a false result,
                        // after jobReactCallback, makes DoExecuteJobsSequencially throw.
                        var progress = new WorkflowProgress(wfContainer.JobsCount, jobIndex, WorkflowStage.PreExecute);
                        var jobState = await job.PreExecute(wfData, progress).ConfigureAwait(false);
                        // The WaitForConfirm event carries the current metadata so
                        // jobReactCallback can inspect it before deciding the job's outcome.
                        progress.JobEvent = new JobEvent(JobEventType.WaitForConfirm, wfData.Metadata);
                        jobState = jobReactCallback?.Invoke(jobState, progress) ?? jobState;
                        return jobState;
                    }).ConfigureAwait(false);

                    // pipeline mode
                    if (wfContainer.InputJobArray.Where(e => (e as ISuccessiveInputJobExecutorBase)?.IsSuccessivelyDataProcessing ?? false).Count() > 0)
                    {
                        await DoExecuteJobsSuccessively(wfContainer, workflowData, jobReactCallback).ConfigureAwait(false);
                    }
                    // sequential mode
                    else
                    {
                        await DoExecuteJobsSequencially(wfContainer, workflowData, async (job, wfData, jobIndex) => {
                            var progress = new WorkflowProgress(wfContainer.JobsCount, jobIndex, WorkflowStage.Execute);
                            var jobState = await job.Execute(wfData, progress).ConfigureAwait(false);
                            progress.JobEvent = new JobEvent(JobEventType.WaitForConfirm, wfData.Metadata);
                            jobState = jobReactCallback?.Invoke(jobState, progress) ?? jobState;
                            return jobState;
                        }).ConfigureAwait(false);
                    }

                    // Reached only if Execute finished without throwing; a failure in an earlier
                    // stage jumps straight to the catch blocks and PostExecute is skipped.
                    await DoExecuteJobsSequencially(wfContainer, workflowData, async (job, wfData, jobIndex) => {
                        var progress = new WorkflowProgress(wfContainer.JobsCount, jobIndex, WorkflowStage.PostExecute);
                        var jobState = await job.PostExecute(wfData, progress).ConfigureAwait(false);
                        progress.JobEvent = new JobEvent(JobEventType.WaitForConfirm, wfData.Metadata);
                        jobState = jobReactCallback?.Invoke(jobState, progress) ?? jobState;
                        return jobState;
                    }).ConfigureAwait(false);

                    // Complete is reported only after all three stages returned true for every
                    // job.
                    CallWorkflowStateCallback(WorkflowState.Complete);
                    wfs = WorkflowState.Complete;
                }
                catch (ElravoCoreException ex)
                {
                    // Called on each failure path before the state is reported.
                    RDI.Resolve<IImageConverter>().DoPostAction();

                    // Only a job's cancel (the PCancelComplete minor code) is reported as Cancel. A false job result
                    // throws a plain Exception and is always reported as Error.
                    if (ex.elravoCoreErrorCode.GetMinorCode() == MinorCode.PCancelComplete)
                    {
                        CallWorkflowStateCallback(WorkflowState.Cancel);
                        wfs = WorkflowState.Cancel;
                    }
                    else
                    {
                        CallWorkflowStateCallback(WorkflowState.Error);
                        wfs = WorkflowState.Error;
                    }
                }
                catch (Exception)
                {
                    RDI.Resolve<IImageConverter>().DoPostAction();
                    CallWorkflowStateCallback(WorkflowState.Error);
                    wfs = WorkflowState.Error;
                }
                finally
                {
                    // Each cleanup step has its own try, so a failure in one is logged as critical
                    // and the later steps still run.
                    try
                    {
                        lock (lockObj)
                        {
                            // After Dispose the semaphore and source are already disposed, so they
                            // are left alone; the run still returns its state.
                            if (!disposed)
                            {
                                sem.Release();
                                // A cancelled source can't be reset, so it is swapped for a new
                                // one; jobs built by the next run receive the new source.
                                if (cts.IsCancellationRequested)
                                {
                                    cts.Dispose();
                                    cts = new CancellationTokenSource();
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.COMMON_ERROR,
                            "StartWorkflow finally(sem/cts) Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e))
                            .ConfigureAwait(false);
                    }

                    try
                    {
                        // Disposes every job instance of this run; null when the run failed before
                        // the container was built.
                        wfContainer?.Dispose();
                    }
                    catch (Exception e)
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.COMMON_ERROR,
                            "StartWorkflow finally(wfContainer) Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e))
                            .ConfigureAwait(false);
                    }

                    try
                    {
                        // Null when the run failed before the cache folder path was chosen.
                        if (workingData != null)
                            await DeleteWorkingData(workingData).ConfigureAwait(false);
                    }
                    catch (Exception e)
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.COMMON_ERROR,
                            "StartWorkflow finally(workingData) Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e))
                            .ConfigureAwait(false);
                    }

                }

                return wfs;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// An exception from the file IO service propagates into StartWorkflow's try and ends the
        /// run as Error.
        /// </summary>
        private async Task CreateDirectory(string dir)
        {
            await fileIO.CreateDirectory(dir);
        }

        /// <summary>
        /// Deletes the run's cache folder with its content; any error is swallowed here, so the
        /// caller's logging around this call normally sees nothing.
        /// </summary>
        private async Task DeleteWorkingData(string dir)
        {
            try
            {
                await fileIO.DeleteDirectory(dir, true);
            }
            catch { }
        }

        /// <summary>
        /// Sends a new state result to the registered callback, if one was given.
        /// </summary>
        private void CallWorkflowStateCallback(WorkflowState workflowState)
        {
            if (workflowStateCallback != null)
            {
                var wfResult = new WorkflowStateResult(workflowState);
                workflowStateCallback(wfResult);
            }
        }

        /// <summary>
        /// Returns whether cancellation was passed on. With no run active (the semaphore can be
        /// taken) it only cancels the source and returns true. During a run it forwards to the
        /// current job and, in pipeline mode, the current input job, then cancels the shared source
        /// and wakes the pipeline consumer; when both jobs are set, the input job's answer is
        /// returned. Any exception gives false.
        /// </summary>
        public bool Cancel()
        {
            if (disposed) return false;

            lock (lockObj)
            {
                try
                {
                    if (sem.TryLock())
                    {
                        // The semaphore was taken only as a probe, so it is given back at once.
                        sem.Release();
                        cts.Cancel();
                        return true;
                    }
                    else
                    {
                        var canceled = true;
                        if (currentJobExecutor != null)
                        {
                            canceled = currentJobExecutor.Cancel();
                        }
                        if (currentInputJobExecutor != null)
                        {
                            canceled = currentInputJobExecutor.Cancel();
                        }
                        // The shared source is cancelled even when a job's own Cancel returned
                        // false.
                        cts.Cancel();

                        // Releases GetCurrentWorkflowData from its wait so the consumer loop sees
                        // the cancellation and ends.
                        _mre?.Set();

                        return canceled;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Calls jobFunc for each job in the order input, filter, output with a 1-based running
        /// index; 2 input, 1 filter and 1 output job get indexes 1, 2, 3 and 4. A false result
        /// throws a plain Exception, so no later job in the stage is called and StartWorkflow
        /// reports Error.
        /// </summary>
        private async Task DoExecuteJobsSequencially(WorkflowContainer wfContainer, WorkflowData workflowData,
            Func<IJobExecutorBase, WorkflowData, int, Task<bool>> jobFunc)
        {
            var jobIndex = 0;
            foreach (var job in wfContainer.InputJobArray)
            {
                jobIndex++;
                // Set before the call so Cancel reaches the job while it runs.
                currentJobExecutor = job;
                var result = await jobFunc(job, workflowData, jobIndex).ConfigureAwait(false);
                if (!result) throw new Exception();
            }

            foreach (var job in wfContainer.FilterJobArray)
            {
                jobIndex++;
                currentJobExecutor = job;
                var result = await jobFunc(job, workflowData, jobIndex).ConfigureAwait(false);
                if (!result) throw new Exception();
            }

            foreach (var job in wfContainer.OutputJobArray)
            {
                jobIndex++;
                currentJobExecutor = job;
                var result = await jobFunc(job, workflowData, jobIndex).ConfigureAwait(false);
                if (!result) throw new Exception();
            }

        }

        /// <summary>
        /// Producer side of the pipeline, called on the input task for each produced batch and once
        /// for the final marker. It queues the batch and wakes the consumer first, then logs the
        /// barcode types configured in each image's metadata setting.
        /// </summary>
        private void SuccessiveDataProcessingCallback(WorkflowData workflowData)
        {
            // The consumer resets the event under this same lock and then re-checks the queue
            // count, so a batch queued while it was waking is still picked up.
            lock (_lockObj)
            {
                _queue.Enqueue(workflowData);
                _mre.Set();
            }

            Dictionary<string, string> logdata = new Dictionary<string, string>();
            // Shared by all images of this batch, so each barcode type is logged once per batch
            // even when several images use it.
            var barcodeTypeLis = new List<MetadataBarcodeType>();

            var imageInfos = workflowData.ImageInfoList.ToList();
            foreach (var image in imageInfos)
            {
                // Images without detail info add nothing to the log.
                if (image.AddtionalInfo.ContainsKey(AdditionalInfoType.IMAGEINFODETAIL.ToString()) == false) continue;

                var imageInfoDetail = ImageInfoDetail.DeserializeFromJson(image.AddtionalInfo[AdditionalInfoType.IMAGEINFODETAIL.ToString()]);
                var metaSetting = MetadataSetting.ParseFrom(imageInfoDetail.MetadataBytes);

                IList<MetadataAreaSetting> using_MetadataAreaSettingList = metaSetting.BarcodeAreaSettingList;
                // With auto discovery on, the first scanned area with a known type replaces the
                // configured area list; if no scanned area has a known type, the configured list
                // is kept.
                if (metaSetting.HasIsAutoDiscovery && metaSetting.IsAutoDiscovery)
                {
                    var scanBarcodeArea = metaSetting.ScanBarcodeAreaList.FirstOrDefault(x => x.BarcodeType != MetadataBarcodeType.UNKNOWN_TYPE);
                    if (scanBarcodeArea != null)
                    {
                        var settingList = new List<MetadataAreaSetting>();
                        settingList.Add(scanBarcodeArea);
                        using_MetadataAreaSettingList = settingList;
                    }
                }

                var using_barcode_type_str = string.Empty;
                // An empty area list leaves the whole method, not just this image, so nothing from
                // this batch is logged, not even types gathered from earlier images.
                if (using_MetadataAreaSettingList != null && using_MetadataAreaSettingList.Count < 1)
                {
                    return;
                }
                // The return inside the lambda only ends the current element. Example: configured
                // types A, B, A give "A,B", since the second A is already in barcodeTypeLis.
                using_MetadataAreaSettingList.ToList().ForEach(x =>
                {
                    if (x.BarcodeType != MetadataBarcodeType.UNKNOWN_TYPE)
                    {
                        if (!barcodeTypeLis.Contains(x.BarcodeType))
                        {
                            barcodeTypeLis.Add(x.BarcodeType);
                            if (string.IsNullOrEmpty(using_barcode_type_str))
                            {
                                using_barcode_type_str = x.BarcodeType.ToString();
                                return;
                            }
                            using_barcode_type_str = using_barcode_type_str + "," + x.BarcodeType.ToString();
                        }
                    }
                });
                // An image whose areas add no new known type contributes nothing to the log.
                if (string.IsNullOrEmpty(using_barcode_type_str))
                {
                    continue;
                }
                var usingBarcodeTypeKey = $"{JalveVikConstant.Workflow.OutputJob}.{JalveVikConstant.FileSave.Metadata}.UsingBarcodeType";
                // Per-image strings are joined with commas under one key; if image 1 gives "A,B"
                // and image 2 adds C, the logged value is "A,B,C".
                logdata[usingBarcodeTypeKey] = logdata.ContainsKey(usingBarcodeTypeKey)
                    ? logdata[usingBarcodeTypeKey] + "," + using_barcode_type_str
                    : using_barcode_type_str;
            }

            if (logdata.Count > 0)
            {
                // The write is started but not awaited, so the producer goes on without waiting
                // for the log.
                LogOutput.LogWriteAsync(logdata).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Executes in pipeline mode. A background task runs the input jobs and queues their
        /// output, while this method loops on the queue and passes each batch through the filter
        /// jobs and then the output jobs. The await in finally keeps it from returning before that
        /// task ends and rethrows an exception raised there.
        /// </summary>
        private async Task DoExecuteJobsSuccessively(WorkflowContainer wfContainer, WorkflowData workflowData, Func<bool, WorkflowProgress, bool> jobReactCallback)
        {
            Task thrd = null;
            try
            {
                lock (_lockObj)
                {
                    // Drops batches left from an earlier run before the producer starts.
                    _queue.Clear();
                }
                // Set before the task starts so ShouldContinueJob doesn't see an idle producer and
                // end the loop before the first batch arrives.
                _inInputJobProcessing = true;
                thrd = Task.Run(async () => {
                    try
                    {
                        var jobIndex = 0;
                        // input jobs
                        foreach (var job in wfContainer.InputJobArray)
                        {
                            jobIndex++;
                            currentInputJobExecutor = job;
                            // Successive jobs push batches through
                            // SuccessiveDataProcessingCallback while they run; any other input job
                            // executes once on the shared workflowData, which is then queued as
                            // one batch.
                            var successiveJob = job as ISuccessiveInputJobExecutorBase;
                            var wfProgress = new WorkflowProgress(wfContainer.JobsCount, jobIndex, WorkflowStage.Execute, false,
                                wfContainer.TwoInOneCallback, wfContainer.userAuthenticationInfo, IsPullWorkflow);

                            if (successiveJob != null && successiveJob.IsSuccessivelyDataProcessing)
                            {
                                var jobState = await successiveJob.ExecuteSuccessively(wfProgress, SuccessiveDataProcessingCallback).ConfigureAwait(false);
                                wfProgress.JobEvent = new JobEvent(JobEventType.WaitForConfirm, workflowData.Metadata);
                                jobState = jobReactCallback?.Invoke(jobState, wfProgress) ?? jobState;
                                if (!jobState) throw new Exception();
                            }
                            else
                            {
                                var jobState = await job.Execute(workflowData, wfProgress).ConfigureAwait(false);
                                wfProgress.JobEvent = new JobEvent(JobEventType.WaitForConfirm, workflowData.Metadata);
                                jobState = jobReactCallback?.Invoke(jobState, wfProgress) ?? jobState;
                                if (!jobState) throw new Exception();
                                SuccessiveDataProcessingCallback(workflowData);
                            }
                        }

                        // A batch with LastData set tells the merger and the validity check that
                        // no more data follows, so jobs holding partial data release it.
                        SuccessiveDataProcessingCallback(new WorkflowData { LastData = true });
                    }
                    finally
                    {
                        // Cleared and signalled even when an input job throws, so the consumer
                        // stops waiting and its loop ends.
                        _inInputJobProcessing = false;
                        lock (_lockObj)
                        {
                            _mre.Set();
                        }
                    }
                });

                var merger = new WorkflowDataMerger();

                // Starts at 1 and rises after each successful local save; with savedFiles it is
                // given to every later job so saves can be numbered and tracked across batches.
                int saveFileExecuteCount = 1;
                var savedFiles = new List<string>();
                // Copied from the last executed filter job's data and handed to the output jobs.
                var ccCounterFlg = false;

                // Remembers the push scan info of the latest batch that carried it; if the final
                // batch lacks it, the remembered value is added to that batch.
                PushScanInfo pushScanInfo = null;

                while (ShouldContinueJob())
                {
                    var wfData = GetCurrentWorkflowData();
                    // Null when the wait ended without a batch (cancelled or producer finished);
                    // the loop condition is then checked again.
                    if (wfData == null) continue;

                    wfData.IsHighEndModel = IsHighEndModel;

                    if (wfData.Metadata.ContainsKey(MetadataKey.PushScanInfo))
                    {
                        pushScanInfo = PushScanInfo.DeserializeFromJson(wfData.Metadata.GetValue(MetadataKey.PushScanInfo));
                    }
                    else if (wfData.LastData && pushScanInfo != null)// 最終データにPushScanInfo処理
                    {
                        wfData.Metadata.Add(MetadataKey.PushScanInfo, PushScanInfo.SerializeToJson(pushScanInfo));
                    }

                    bool skipPipeMergerProcess = false;

                    // Filter indexes continue after the input jobs; with 2 input, 3 filter and 1
                    // output job the filters get 3, 4 and 5 and the output job gets 6.
                    var tmpJobIndex = wfContainer.InputJobArray.Count;
                    // filter jobs
                    foreach (var job in wfContainer.FilterJobArray)
                    {
                        tmpJobIndex++;
                        currentJobExecutor = job;

                        // The merger may hold the data back until the job has the image count it
                        // asks for, returning null meanwhile, or hand over a batch gathered over
                        // earlier calls.
                        var mergedData = merger.MergeWorkflow(job, wfData);

                        // A job runs only on data with at least one non-blank image, except on the
                        // last batch under the rules in IsValidWorkflowDataToExecuteJob.
                        if (IsValidWorkflowDataToExecuteJob(mergedData, job))
                        {
                            mergedData.SavedFileList = savedFiles;
                            mergedData.SaveFileExecuteCount = saveFileExecuteCount;
                            // The last argument tells the job whether input jobs may still produce
                            // more batches.
                            var wfProgress = new WorkflowProgress(wfContainer.JobsCount, tmpJobIndex, WorkflowStage.Execute, _inInputJobProcessing);

                            var jobState = await job.Execute(mergedData, wfProgress).ConfigureAwait(false);
                            ccCounterFlg = mergedData.ContainsCcCounter;
                            wfProgress.JobEvent = new JobEvent(JobEventType.WaitForConfirm, wfData.Metadata);
                            // Only a successful local save raises the counter and records the
                            // paths it listed under FilePathList.
                            if (jobState && job is SaveFileToLocalExecutor)
                            {
                                saveFileExecuteCount++;
                                if (mergedData?.Metadata?.ContainsKey(MetadataKey.FilePathList) ?? false)
                                {
                                    savedFiles.AddRange(FilePathList.DeserializeFromJson(mergedData.Metadata.GetValue(MetadataKey.FilePathList))
                                        .FileList);
                                }
                            }

                            jobState = jobReactCallback?.Invoke(jobState, wfProgress) ?? jobState;
                            if (!jobState) throw new Exception();
                        }
                        else
                        {
                            if (mergedData == null)
                            {
                                // Null means this job is still collecting; the batch stops here,
                                // so no later filter job and no output job sees it in this pass.
                                skipPipeMergerProcess = true;
                                break;
                            }
                        }

                        // Each filter receives what the previous one produced or passed on;
                        // non-null data that was not executed, such as an all-blank batch, is
                        // passed on unchanged.
                        wfData = mergedData;
                    }

                    // パイプマージの処理をスキップ
                    if (skipPipeMergerProcess)
                    {
                        continue;
                    }

                    // output jobs
                    foreach (var job in wfContainer.OutputJobArray)
                    {
                        tmpJobIndex++;
                        currentJobExecutor = job;
                        var mergedData = merger.MergeWorkflow(job, wfData);

                        if (IsValidWorkflowDataToExecuteJob(mergedData, job))
                        {
                            mergedData.SavedFileList = savedFiles;
                            mergedData.SaveFileExecuteCount = saveFileExecuteCount;
                            mergedData.ContainsCcCounter = ccCounterFlg;
                            var wfProgress = new WorkflowProgress(wfContainer.JobsCount, tmpJobIndex, WorkflowStage.Execute, _inInputJobProcessing);

                            var jobState = await job.Execute(mergedData, wfProgress).ConfigureAwait(false);
                            wfProgress.JobEvent = new JobEvent(JobEventType.WaitForConfirm, wfData.Metadata);
                            if (jobState && job is SaveFileToLocalExecutor)
                            {
                                saveFileExecuteCount++;

                                if (mergedData?.Metadata?.ContainsKey(MetadataKey.FilePathList) ?? false)
                                {
                                    savedFiles.AddRange(FilePathList.DeserializeFromJson(mergedData.Metadata.GetValue(MetadataKey.FilePathList))
                                        .FileList);
                                }
                            }

                            jobState = jobReactCallback?.Invoke(jobState, wfProgress) ?? jobState;
                            if (!jobState) throw new Exception();
                        }
                    }
                }

                merger = null;
                savedFiles = null;
                pushScanInfo = null;
            }
            finally
            {
                // Awaiting the producer here keeps this method from returning while the input task
                // still runs and rethrows any exception it ended with.
                if (thrd != null)
                {
                    await thrd.ConfigureAwait(false);

                    if (!thrd.IsCompleted) throw new Exception();
                }
            }
        }

        /// <summary>
        /// Creates one job instance per serialized job, keeping list order.
        /// </summary>
        private List<IJobExecutorBase> GetJobBaseArray(IList<SerializedJob> serJob)
        {
            var jobBaseArray = new List<IJobExecutorBase>();

            foreach (var serializedJob in serJob)
            {
                var job = GetJobBase<IJobExecutorBase>(serializedJob);
                jobBaseArray.Add(job);
            }

            return jobBaseArray;
        }

        /// <summary>
        /// The job id is a type name that Type.GetType must resolve; the type needs a constructor
        /// taking the job data bytes, the shared metadata, both callbacks and the cancellation
        /// source in that order, so all jobs of a run share the same metadata and source.
        /// </summary>
        private T GetJobBase<T>(SerializedJob serializedJob)
        {
            var jobId = serializedJob.JobId;
            var jobDataBytearray = serializedJob.JobData;
            return (T)Activator.CreateInstance(GetTypeFromJobId(jobId), jobDataBytearray, WorkflowMetadata, workflowStateCallback, progressCallback, cts);
        }

        /// <summary>
        /// Returns null for a name it can't resolve, and Activator.CreateInstance then throws.
        /// </summary>
        private System.Type GetTypeFromJobId(string jobId)
        {
            return System.Type.GetType(jobId);
        }

        #region IDisposable

        /// <summary>
        /// Disposes the semaphore and source once; later calls do nothing. The disposed flag is
        /// also read by Cancel and the end-of-run cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
            {
                if (sem != null) sem.Dispose();
                if (cts != null) cts.Dispose();
            }

            disposed = true;
        }
        #endregion

        #region DataProcessingInPipeline

        /// <summary>
        /// Returns whether a job should execute on this data. Data counts as empty when it is null,
        /// the last batch with no images, or when every image has detail info marked blank.
        /// Non-empty data always runs. Empty data runs only on the last batch when the job asks for
        /// SequentialDataConditions or the workflow metadata holds IndexUsedImageInfoList, giving
        /// such jobs a final call; null never runs. A non-last batch of two blank pages is skipped.
        /// </summary>
        private bool IsValidWorkflowDataToExecuteJob(WorkflowData wfData, IJobExecutorBase job)
        {
            var key = AdditionalInfoType.IMAGEINFODETAIL.ToString();
            var result = wfData == null || (wfData.LastData && wfData.ImageInfoList.Count == 0) ||
                   wfData.ImageInfoList.Where(e => !e.AddtionalInfo.ContainsKey(key)
                                            || ImageInfoDetail.DeserializeFromJson(e.AddtionalInfo[AdditionalInfoType.IMAGEINFODETAIL.ToString()]).IsBlank == false).Count() == 0;

            if (result)
            {
                if (wfData != null)
                {
                    var type = job.GetJobRequiredDataInfo(wfData).DataType == JobRequiredDataInfo.JobDataExecutionType.SequentialDataConditions;

                    if (wfData.LastData && type)
                    {
                        return true;
                    }
                    else if (wfData.LastData && WorkflowMetadata.ContainsKey(MetadataKey.IndexUsedImageInfoList))
                    {
                        //最後
                        return true;
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps, for each job, the data gathered for it so far and combines incoming batches
        /// according to the job's required data info.
        /// </summary>
        private class WorkflowDataMerger
        {
            /// <summary>
            /// Held data per job instance; a null value means nothing is held.
            /// </summary>
            private Dictionary<IJobExecutorBase, WorkflowData> dictWFData = new Dictionary<IJobExecutorBase, WorkflowData>();

            /// <summary>
            /// Returns the data the job should run on now, or null while it is still collecting.
            /// The required data info is asked on every call, so its mode can differ between
            /// batches. When the job gives no info the batch passes through and the held data stays
            /// as it was.
            /// </summary>
            public WorkflowData MergeWorkflow(IJobExecutorBase job, WorkflowData wfData)
            {
                WorkflowData mergingData = null;

                try
                {
                    dictWFData.TryGetValue(job, out mergingData);
                    var jobdet = job.GetJobRequiredDataInfo(wfData);

                    if (jobdet != null)
                    {
                        // Images move from the front of the incoming batch into the held data
                        // until it reaches RequiredDataCount, starting from the count already
                        // held; blank images are moved only when CountBlankPageAsRequiredData is
                        // set.
                        if (jobdet.DataType == JobRequiredDataInfo.JobDataExecutionType.DataCountSpecified)
                        {
                            mergingData = mergingData ?? new WorkflowData();
                            mergingData.IsHighEndModel = wfData.IsHighEndModel;
                            for (var i = mergingData.ImageInfoList.Count();
                                i < jobdet.RequiredDataCount;
                                i++)   //収集済みの画像枚数分skipする
                            {
                                if (wfData.ImageInfoList.Count <= 0) break;

                                var imageInfo = wfData.ImageInfoList.ElementAt(0);

                                var det1 = extension4ImageInfoDetail.GetImageInfoDetail(imageInfo);

                                if (jobdet.CountBlankPageAsRequiredData)
                                {
                                    mergingData.ImageInfoList.Add(imageInfo);
                                    wfData.ImageInfoList.Remove(imageInfo);
                                }
                                else if ((extension4ImageInfoDetail.GetImageInfoDetail(imageInfo)?.IsBlank ?? false) == false)
                                {
                                    mergingData.ImageInfoList.Add(imageInfo);
                                    wfData.ImageInfoList.Remove(imageInfo);
                                }
                            }

                            // Keys on both sides are combined by the merger the job gives for that
                            // key; new keys are copied over.
                            foreach (var k in wfData.Metadata.GetKeys())
                            {
                                if (mergingData.Metadata.ContainsKey(k))
                                {
                                    var value = jobdet.GetMetadataMerger(k).MergeMetadata(mergingData.Metadata.GetValue(k),
                                        wfData.Metadata.GetValue(k));
                                    mergingData.Metadata.Update(k, value);
                                }
                                else
                                {
                                    mergingData.Metadata.Add(k, wfData.Metadata.GetValue(k));
                                }
                            }

                            mergingData.LastData = wfData.LastData;
                            // Not last: a short batch stays held and null is returned. A full one
                            // is returned, and the incoming batch with its remaining images
                            // becomes the new held data. Example: RequiredDataCount 2, one image
                            // held, three incoming: one image moves, the two-image batch is
                            // returned and the other two stay held for the next call.
                            if (!mergingData.LastData)
                            {
                                if (mergingData.ImageInfoList.Count() < jobdet.RequiredDataCount)
                                {
                                    return null;
                                }

                                var current = wfData;
                                wfData = mergingData;
                                mergingData = current;
                            }
                            else
                            {
                                // On the last batch whatever was gathered is returned even if
                                // short, and nothing stays held.
                                wfData = mergingData;
                                mergingData = null;
                            }
                        }
                        else if (jobdet.DataType == JobRequiredDataInfo.JobDataExecutionType.AllDataRequired)
                        {
                            mergingData = mergingData ?? new WorkflowData();
                            mergingData.IsHighEndModel = wfData.IsHighEndModel;
                            mergingData.ImageInfoList.AddRange(wfData.ImageInfoList);

                            foreach (var k in wfData.Metadata.GetKeys())
                            {
                                if (mergingData.Metadata.ContainsKey(k))
                                {
                                    var value = jobdet.GetMetadataMerger(k).MergeMetadata(mergingData.Metadata.GetValue(k),
                                        wfData.Metadata.GetValue(k));
                                    mergingData.Metadata.Update(k, value);
                                }
                                else
                                {
                                    mergingData.Metadata.Add(k, wfData.Metadata.GetValue(k));
                                }
                            }

                            mergingData.LastData = wfData.LastData;
                            if (!mergingData.LastData)
                            {
                                mergingData.SeparationSetting = wfData.SeparationSetting;
                                mergingData.ScanParam = wfData.ScanParam;
                                return null;
                            }
                            else
                            {
                                wfData = mergingData;
                                mergingData = null;
                            }
                        }
                        else
                        {
                            // Other modes pass each batch through; only on the last batch is data
                            // held from an earlier call folded in first and returned.
                            if (wfData.LastData)
                            {
                                if (mergingData != null)
                                {
                                    mergingData.ImageInfoList.AddRange(wfData.ImageInfoList);

                                    foreach (var k in wfData.Metadata.GetKeys())
                                    {
                                        if (mergingData.Metadata.ContainsKey(k))
                                        {
                                            var value = jobdet.GetMetadataMerger(k)
                                                .MergeMetadata(mergingData.Metadata.GetValue(k), wfData.Metadata.GetValue(k));
                                            mergingData.Metadata.Update(k, value);
                                        }
                                        else
                                        {
                                            mergingData.Metadata.Add(k, wfData.Metadata.GetValue(k));
                                        }
                                    }

                                    mergingData.LastData = wfData.LastData;

                                    wfData = mergingData;
                                    mergingData = null;
                                }
                                else
                                {
                                    return wfData;
                                }
                            }
                        }
                    }

                    return wfData;
                }
                finally
                {
                    // Runs on every return and on exceptions, storing the held data for this job;
                    // storing null clears it.
                    if (dictWFData.ContainsKey(job))
                    {
                        dictWFData[job] = mergingData;
                    }
                    else
                    {
                        dictWFData.Add(job, mergingData);
                    }
                }
            }
        }


        /// <summary>
        /// Holds the job instances of one run, built from the workflow's input, filter and output
        /// lists in order, plus settings copied from the executor for progress objects; disposing
        /// it disposes each job once.
        /// </summary>
        private class WorkflowContainer : IDisposable
        {
            public List<IJobExecutorBase> InputJobArray { get; private set; }
            public List<IJobExecutorBase> FilterJobArray { get; private set; }
            public List<IJobExecutorBase> OutputJobArray { get; private set; }
            public Action TwoInOneCallback { get; private set; }
            public UserAuthenticationInfo userAuthenticationInfo { get; private set; }
            public bool IsHighEndModel { get; private set; }
            /// <summary>
            /// Used as the total job count in every progress object.
            /// </summary>
            public int JobsCount => InputJobArray.Count + FilterJobArray.Count + OutputJobArray.Count;

            public WorkflowContainer(WorkflowExecutor executor)
            {
                InputJobArray = executor.GetJobBaseArray(executor.Workflow.InputJobsList);
                FilterJobArray = executor.GetJobBaseArray(executor.Workflow.FilterJobsList);
                OutputJobArray = executor.GetJobBaseArray(executor.Workflow.OutputJobsList);
                TwoInOneCallback = executor.twoInOneCallback;
                userAuthenticationInfo = executor.userAuthenticationInfo;
                IsHighEndModel = executor.IsHighEndModel;
            }

            #region IDisposable Support
            private bool disposedValue = false;

            protected virtual void Dispose(bool disposing)
            {
                if (!disposedValue)
                {
                    if (disposing)
                    {
                        if (InputJobArray != null)
                        {
                            foreach (var j in InputJobArray)
                            {
                                j.Dispose();
                            }
                        }
                        if (FilterJobArray != null)
                        {
                            foreach (var j in FilterJobArray)
                            {
                                j.Dispose();
                            }
                        }
                        if (OutputJobArray != null)
                        {
                            foreach (var j in OutputJobArray)
                            {
                                j.Dispose();
                            }
                        }
                    }
                    disposedValue = true;
                }
            }

            public void Dispose()
            {
                Dispose(true);
            }
            #endregion
        }

        /// <summary>
        /// Signals the consumer that a batch was queued, the producer ended, or Cancel was called.
        /// </summary>
        private readonly ManualResetEvent _mre = new ManualResetEvent(false);
        /// <summary>
        /// Batches handed from the input task to the consumer loop; Enqueue, Dequeue and Clear
        /// happen under _lockObj.
        /// </summary>
        private Queue<WorkflowData> _queue = new Queue<WorkflowData>();
        private object _lockObj = new object();

        /// <summary>
        /// Waits while the queue is empty, no cancellation was requested and the producer still
        /// runs; after each wake the event is reset and the queue checked again. Returns the next
        /// batch, or null when the wait ended with an empty queue.
        /// </summary>
        private WorkflowData GetCurrentWorkflowData()
        {
            while (_queue.Count < 1 && !cts.IsCancellationRequested && _inInputJobProcessing)
            {
                _mre.WaitOne();
                lock (_lockObj)
                {
                    _mre.Reset();
                }
            }

            lock (_lockObj)
            {
                WorkflowData wfData = null;

                if (_queue.Count > 0)
                {
                    wfData = _queue.Dequeue();
                }

                return wfData;
            }

        }

        /// <summary>
        /// The loop runs while batches remain or the producer still runs; a cancellation ends it at
        /// once, even with batches still queued.
        /// </summary>
        private bool ShouldContinueJob()
        {
            return (_queue.Count > 0 || _inInputJobProcessing) && !cts.IsCancellationRequested;
        }

        /// <summary>
        /// True from just before the input task starts until its finally block; the consumer loop
        /// and its wait read it to know that more batches may come.
        /// </summary>
        private bool _inInputJobProcessing = false;
        #endregion
    }
}
