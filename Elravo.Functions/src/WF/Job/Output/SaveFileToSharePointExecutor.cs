/*
 * Runs a workflow output job that uploads the workflow's files to the SharePoint server URL held
 * in the job parameter. The parameter arrives as protocol-buffer bytes and is turned into a
 * SaveFileToSharePointJobParam by DoDeserialize. DoExecute works out the main and index file lists
 * from workflow metadata and hands them to the SharePointServiceProvider. It reports progress per
 * file and turns any error the provider records into an ElravoCoreException. The single provider
 * instance is shared by DoExecute, DoCancel and Dispose, so a cancel request reaches an upload
 * that is already running.
 */
using Google.ProtocolBuffers;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Functions.Log;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Cloud;
using Elravo.Libraries.Common.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Functions.WF.Job.Output
{
    /// <summary>
    /// SaveFileToSharePoint
    /// </summary>
    public class SaveFileToSharePointExecutor : OutputJobBase<SaveFileToSharePointJobParam>
    {
        /// <summary>
        /// Created in the constructor and owned by this executor. Dispose releases it, and the
        /// cancel paths call Cancel on it.
        /// </summary>
        private readonly SharePointServiceProvider _sharePointServiceProvider;
        /// <summary>
        /// Set once disposal has run, so a later Dispose call does not dispose the provider again.
        /// </summary>
        private bool disposed;
        private static JobType[] _jobType = new[] { JobType.OutputJob, JobType.FilterJob };

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="param"></param>
        /// <param name="metadata"></param>
        /// <param name="workflowStateCallback"></param>
        /// <param name="workflowProgressCallback"></param>
        /// <param name="cts"></param>
        public SaveFileToSharePointExecutor(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts) : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
        {
            _sharePointServiceProvider = new SharePointServiceProvider();
        }

        /// <summary>
        /// Release Unmanaged and Managed resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // After the first disposal, later calls return here before the provider is touched.
            if (disposed) { return; }

            if (disposing)
            { // Managed
                _sharePointServiceProvider.Dispose();
            }
            base.Dispose(disposing);
            disposed = true;
        }

        #region public method
        /// <summary>
        /// Getter only - Only the mime format supported 
        /// </summary>
        public override string[][] InputMIMEListAsOutputJob
        {
            // A new array is built on every read, one MIME group per accepted image or document
            // format.
            get { return new string[][] { STDMIME.JPEG, STDMIME.PDF, STDMIME.PNG, STDMIME.TIFF, STDMIME.BMP }; }
        }

        /// <summary>
        /// Some necessary information converted to the log
        /// </summary>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public override IEnumerable<(string, string)> GetJobLogs(string prefix)
        {
            // The parameter is deserialized again from its own bytes and flattened to key/value
            // pairs. For example, prefix "Job1" and key "Url" give
            // "Job1.SaveFileToSharePointExecutor.Url".
            var scanToSharePointDic = JalveVikUtil.CreateScanToSharePointDictionary(DoDeserialize(param.ToByteString()));
            var list = new List<(string, string)>();
            foreach (var keyValue in scanToSharePointDic)
            {
                list.Add(($"{prefix}.{GetType().Name}.{keyValue.Key}", keyValue.Value));
            }
            // Adds one more entry naming the ScanToSharePoint action type, with its key built from
            // the SaveFileToLocalExecutor class name.
            list.Add(($"{prefix}.{nameof(SaveFileToLocalExecutor)}.{JalveVikConstant.FileAction.Type}", Enum.GetName(typeof(JalveVikConstant.FileAction.ActionType), JalveVikConstant.FileAction.ActionType.ScanToSharePoint)));
            return list;
        }

        /// <summary>
        /// Getter only - Returns job type
        /// </summary>
        public override JobKind JobKind
        {
            get { return JobKind.SaveFileToSharePoint; }
        }
        #endregion

        #region protected method
        /// <summary>
        /// FunctionCode
        /// </summary>
        protected override FunctionCode FunctionCode
        {
            get { return FunctionCode.WorkflowSaveFileToSharePoint; }
        }

        /// <summary>
        /// process canceled
        /// </summary>
        /// <returns></returns>
        protected override bool DoCancel()
        {
            // Returns true without waiting for the provider to stop.
            _sharePointServiceProvider?.Cancel();
            return true;
        }

        /// <summary>
        /// deserialize the file's param
        /// </summary>
        /// <param name="protocolBuffersParam"></param>
        /// <returns></returns>
        protected override SaveFileToSharePointJobParam DoDeserialize(ByteString protocolBuffersParam)
        {
            try
            {
                return PBDeserializeHelper.DeserializeToSaveFileToSharePointJobParam(protocolBuffersParam);
            }
            catch (Exception ex)
            {
                // Any failure while parsing is rethrown as an ElravoCoreException that carries
                // this job's FunctionCode and Unknown major and minor codes.
                throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode, MajorCode.Unknown, MinorCode.Unknown);
            }
        }

        /// <summary>
        /// Get the data information that you need
        /// </summary>
        /// <param name="workflowData"></param>
        /// <returns></returns>
        protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
        {
            return new JobRequiredDataInfo
            {
                DataType = JobRequiredDataInfo.JobDataExecutionType.AllDataRequired,
            };
        }

        /// <summary>
        /// before execute
        /// </summary>
        /// <param name="workflowData"></param>
        /// <returns></returns>
        protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
        {
            // No preparation is needed, so this always succeeds.
            return await Task.Run(() => true);
        }
        /// <summary>
        /// Upload the file to sharepoint by API
        /// </summary>
        /// <param name="workflowData"></param>
        /// <returns></returns>
        protected override async Task<bool> DoExecute(WorkflowData workflowData)
        {
            // A cancel that came in before the upload starts stops the provider and fails the job
            // with a process-canceled error.
            if (cts.IsCancellationRequested)
            {
                _sharePointServiceProvider?.Cancel();
                throw new ElravoCoreException(ElravoCoreErrorCode.CoreSharePointServerProcessCanceled);
            }
            #region Boolean Value Declaration
            var serverUrl = param.SharePointServerUrl;
            // If the job settings do not include the overwrite flag, existing files are
            // overwritten.
            var overwrite = param.JobCommon.HasShouldOverwrite ? param.JobCommon.ShouldOverwrite : true;
            #endregion
            var fileList = GetFilePathList(workflowData, MetadataKey.FilePathList);

            var indexFileList = GetFilePathList(workflowData, MetadataKey.IndexFileList);
            // Reports file 1 of N before the first upload. An empty list gives TotalNum 0 and
            // CurrentNum 1.
            CallProgressCallback(new JobProgress()
            {
                TotalNum = fileList.Count,
                CurrentNum = 1
            });
            // The callback gets the count of finished files. With 3 files and currentNum 1, it
            // reports CurrentNum 2 with fileList[1] as ImageInfo. When currentNum equals
            // totalCount, no report is sent. Each callback also checks for cancellation, so the
            // upload can stop partway through.
            await _sharePointServiceProvider.UploadAsync(serverUrl, fileList, overwrite, (currentNum, totalCount) =>
             {
                 if (currentNum != totalCount)
                 {
                     CallProgressCallback(new JobProgress()
                     {
                         TotalNum = totalCount,
                         CurrentNum = currentNum + 1,
                         ImageInfo = fileList.ElementAtOrDefault(currentNum) ?? string.Empty
                     });
                 }
                 if (cts.IsCancellationRequested)
                 {
                     _sharePointServiceProvider.Cancel();
                 }
             }, param.JobCommon.FileNameRule).ConfigureAwait(false); ;
            // Index files are uploaded only if there are some and no cancel has been requested.
            // Their overwrite choice comes from the IndexSetting metadata, not from the job flag,
            // and no progress is reported for them.
            if (indexFileList.Count > 0 && !cts.IsCancellationRequested)
            {
                var indexSetting = IndexSetting.DeserializeFromJson(WorkflowMetadata.GetValue(MetadataKey.IndexSetting));
                await _sharePointServiceProvider.UploadAsync(serverUrl, indexFileList, indexSetting.ShouldOverwrite, (currentNum, totalCount) =>
                {
                    if (cts.IsCancellationRequested)
                    {
                        _sharePointServiceProvider.Cancel();
                    }
                }, param.JobCommon.FileNameRule).ConfigureAwait(false);
            }
            // Upload failures are read from the provider's LastErrorInfo after both uploads
            // finish. Any minor code other than _Nothing is rethrown with the recorded exception,
            // error code and description.
            if (_sharePointServiceProvider?.LastErrorInfo.ElravoCoreErrorCode.GetMinorCode() != MinorCode._Nothing)
            {
                var lastErrorInfo = _sharePointServiceProvider.LastErrorInfo;
                throw new ElravoCoreException(lastErrorInfo.Exception, lastErrorInfo.ElravoCoreErrorCode, lastErrorInfo.Description);
            }
            // The counter is increased by the number of main files only, not index files. This
            // happens only when the workflow tracks the counter and the service is registered.
            if (workflowData.ContainsCcCounter && RDI.IsRegistered<ICcCounterService>())
            {
                RDI.Resolve<ICcCounterService>().UpdateCcCount(fileList.Count);
            }
            // The page is opened only after both uploads finished without a recorded error.
            if (param.ShouldOpenPage)
            {
                _sharePointServiceProvider?.OpenPage(serverUrl);
            }
            return true;
        }

        /// <summary>
        /// A JSON list stored under the key in metadata is used first. For FilePathList the code
        /// falls back to the image paths, and any other key with no metadata gives an empty list.
        /// </summary>
        private List<string> GetFilePathList(WorkflowData workflowData, MetadataKey metadataKey)
        {
            if (workflowData.Metadata.ContainsKey(metadataKey))
            {
                return FilePathList.DeserializeFromJson(workflowData.Metadata.GetValue(metadataKey)).FileList;
            }
            else if (metadataKey == MetadataKey.FilePathList)
            {
                return workflowData.ImageInfoList.Select(imageInfo => imageInfo.ImagePath).ToList();
            }
            return new List<string>();
        }
        /// <summary>
        /// after execute
        /// </summary>
        /// <param name="workflowData"></param>
        /// <returns></returns>
        protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
        {
            // No clean-up is needed after the upload, so this always succeeds.
            return await Task.Run(() => true);
        }

        #endregion
    }
}
