/*
 * Uploads a workflow's files, and then any index files, to a SharePoint Online folder as an output
 * job. The constructor deserializes the job parameter to build a service provider from its refresh
 * and access tokens. DoExecute reads the file lists from workflow metadata through
 * GetFilePathList, reports progress per file, runs the upload and turns a failed result into an
 * ElravoCoreException. Two cancellation sources let DoCancel stop both phases, and every upload
 * uses the execute source's token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Google.ProtocolBuffers;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Functions.Log;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Cloud;
using Elravo.Libraries.Common.Email;
using Elravo.Libraries.Common.Util;

namespace Elravo.Functions.WF.Job.Output {
    /// <summary>
    ///     ScanToSharePointOnline 的 Job Executor
    /// </summary>
    public class SaveFileToSharePointOnlineExecutor :
        OutputJobBase<SaveFileToSharePointOnlineJobParam> {
        /// <summary>
        /// Built once in the constructor from the parameter's tokens, and used for both uploads and
        /// for opening the result page.
        /// </summary>
        private readonly SharePointOnlineServiceProvider _sharePointOnlineServiceProvider;

        /// <summary>
        /// Its token goes to each Upload call, so cancelling it through DoCancel or the early check
        /// in DoExecute stops a running upload.
        /// </summary>
        private CancellationTokenSource cancellationTokenSourceForExecute =
            new CancellationTokenSource();

        private CancellationTokenSource cancellationTokenSourceForPreExecute =
            new CancellationTokenSource();

        private bool disposed;
        /// <summary>
        /// Holds the workflow metadata set by InitializeState, so the updated token keys can be
        /// cleared on it.
        /// </summary>
        private IMetadata metadataForUpdateToken;

        public SaveFileToSharePointOnlineExecutor(ByteString param,
            IMetadata metadata,
            Action<WorkflowStateResult> workflowStateCallback,
            Action<WorkflowProgress> workflowProgressCallback,
            CancellationTokenSource cts) : base(param,
            metadata,
            workflowStateCallback,
            workflowProgressCallback,
            cts) {
            // The raw bytes are deserialized here so the tokens are available while the provider
            // is being constructed.
            var param1 = PBDeserializeHelper.DeserializeToSaveFileToSharePointOnlineJobParam(param);

            _sharePointOnlineServiceProvider =
                new SharePointOnlineServiceProvider(new OutLookServiceinfo(CloudServiceType.ONE_DRIVE,
                    string.Empty,
                    param1.RefreshToken,
                    param1.AccessToken,
                    false));
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);

            if (disposed)
                return;

            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// An empty array, so this output job declares no input MIME lists.
        /// </summary>
        public override string[][] InputMIMEListAsOutputJob => new string[0][];

        /// <summary>
        /// Log pairs come from the shared file action dictionary for the ScanToSharePointOnline
        /// action type, keyed with the given prefix.
        /// </summary>
        public override IEnumerable<(string, string)> GetJobLogs(string prefix) {
            var fileActionTypeDictionary = JalveVikUtil.CreateFileActionTypeDictionary(prefix,
                JalveVikConstant.FileAction.ActionType.ScanToSharePointOnline);

            foreach (var pair in fileActionTypeDictionary)
                yield return (pair.Key, pair.Value);
        }

        public override JobKind JobKind => JobKind.SaveFileToSharePointOnline;

        protected override FunctionCode FunctionCode => FunctionCode.SaveFileToSharePointOnlineExecutor;

        /// <summary>
        /// Cancels both sources and always reports success; an upload already awaiting the execute
        /// token sees the cancellation.
        /// </summary>
        protected override bool DoCancel() {
            cancellationTokenSourceForPreExecute.Cancel();
            cancellationTokenSourceForExecute.Cancel();
            return true;
        }

        protected override SaveFileToSharePointOnlineJobParam DoDeserialize(ByteString protocolBuffersParam) {
            try {
                return PBDeserializeHelper.DeserializeToSaveFileToSharePointOnlineJobParam(
                    protocolBuffersParam);
            } catch (Exception e) {
                // Any parsing failure is rethrown as an ElravoCoreException tagged with this
                // executor's FunctionCode.
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode);
            }
        }

        protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData) {
            // The job asks for all workflow data before it runs.
            return new JobRequiredDataInfo {DataType = JobRequiredDataInfo.JobDataExecutionType.AllDataRequired};
        }

        /// <summary>
        /// Nothing is prepared before execution, and this step always succeeds.
        /// </summary>
        protected override Task<bool> DoPreExecute(WorkflowData workflowData) {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Asks the workflow to wait for confirmation, recording the StartSignIn confirm type under
        /// WaitForConfirmOnJob.
        /// </summary>
        private void CallSignInNotifyEventCallback() {
            var metadata = new WorkflowMetadata();
            metadata.Add(MetadataKey.WaitForConfirmOnJob, SaveFileToCloudExecutor.ConfirmType.StartSignIn.ToString());

            CallNotifyEventCallback(JobEventType.WaitForConfirm, metadata);
        }


        protected override async Task<bool> DoExecute(WorkflowData workflowData) {
            // If cancellation was requested on the shared source before the upload starts, the job
            // stops at once with the cancel error code.
            if (cts.IsCancellationRequested) {
                cancellationTokenSourceForExecute?.Cancel();
                throw new ElravoCoreException(ElravoCoreErrorCode.FucnNotSupportOperationCancel);
            }

            var uploadUrl = string.Empty;
            var folder = param.SharePointOnlineServerUrl;
            var fileList = GetFilePathList(workflowData, MetadataKey.FilePathList);
            var indexFilePathList = GetFilePathList(workflowData, MetadataKey.IndexFileList);
            // Overwriting is on unless the job parameter sets it; a missing file name rule is
            // passed on as null.
            var shouldOverwrite = param.JobCommon.HasShouldOverwrite ? param.JobCommon.ShouldOverwrite : true;
            var fileNameRule = param.JobCommon.HasFileNameRule ? param.JobCommon.FileNameRule : null;

            // Progress starts at 1 of the file count. The handler below reports UploadingNum plus
            // one, so with 3 files an UploadingNum of 0 shows 1 of 3.
            CallProgressCallback(new JobProgress {
                TotalNum = fileList.Count,
                CurrentNum = 1
            });
            var progress = new Progress<(long BytesUploaded, int UploadingNum)>();
            progress.ProgressChanged += (s, e) => {
                var currentNum = e.UploadingNum;

                CallProgressCallback(new JobProgress {
                    TotalNum = fileList.Count,
                    CurrentNum = currentNum + 1
                });
            };

            var result = await _sharePointOnlineServiceProvider
                .Upload(folder,
                    fileList,
                    cancellationTokenSourceForExecute.Token,
                    progress,
                    shouldOverwrite,
                    fileNameRule);

            // Item1 carries the outcome and Item2 the URL. A failure reports the cancel code when
            // cancellation was requested, and CcCounterToMuchCc otherwise.
            if (!result.Item1.IsSuccess)
                throw new ElravoCoreException(cts.IsCancellationRequested
                    ? ElravoCoreErrorCode.FucnNotSupportOperationCancel
                    : ElravoCoreErrorCode.CcCounterToMuchCc);

            uploadUrl = result.Item2;

            // Index files go to the same folder only when there are any and no cancellation is
            // pending. Their overwrite choice comes from the IndexSetting stored in metadata, not
            // from the job parameter.
            if (indexFilePathList.Count > 0 && !cts.IsCancellationRequested) {
                var indexSetting =
                    IndexSetting.DeserializeFromJson(WorkflowMetadata.GetValue(MetadataKey.IndexSetting));

                var indexProgress = new Progress<(long BytesUploaded, int UploadingNum)>();
                // Index uploads report no progress to the workflow.
                indexProgress.ProgressChanged += (s, e) => { };

                var uploadIndexResult = await _sharePointOnlineServiceProvider.Upload(folder,
                        indexFilePathList,
                        cancellationTokenSourceForExecute.Token,
                        indexProgress,
                        indexSetting.ShouldOverwrite,
                        fileNameRule);

                if (!uploadIndexResult.Item1.IsSuccess)
                    throw new ElravoCoreException(cts.IsCancellationRequested
                        ? ElravoCoreErrorCode.FucnNotSupportOperationCancel
                        : ElravoCoreErrorCode.CcCounterToMuchCc);
            }

            // The page opens only when the parameter asks for it and the upload returned a URL.
            if (param.ShouldOpenPage && !string.IsNullOrEmpty(uploadUrl))
                _sharePointOnlineServiceProvider.OpenPage(uploadUrl);

            // The counter rises by the number of main files, leaving out index files, and only
            // when the workflow carries a counter and a service is registered.
            if (workflowData.ContainsCcCounter && RDI.IsRegistered<ICcCounterService>())
                RDI.Resolve<ICcCounterService>().UpdateCcCount(fileList.Count);

            return true;
        }

        /// <summary>
        /// Reads a JSON file list from the given metadata key. When the key is missing, the main
        /// list falls back to the image paths, and any other key gives an empty list.
        /// </summary>
        private List<string> GetFilePathList(WorkflowData workflowData, MetadataKey metadataKey) {
            if (workflowData.Metadata.ContainsKey(metadataKey) == false) {
                if (metadataKey == MetadataKey.FilePathList) {
                    return workflowData.ImageInfoList
                        .Select(imageInfo => imageInfo.ImagePath).ToList();
                }

                return new List<string>();
            }

            return FilePathList.DeserializeFromJson(workflowData.Metadata.GetValue(metadataKey)).FileList;
        }

        /// <summary>
        /// Post-execution does no work and returns true.
        /// </summary>
        protected override async Task<bool> DoPostExecute(WorkflowData workflowData) {
            return await Task.Run(() => true);
        }

        /// <summary>
        /// Keeps the metadata and clears any earlier updated token and display name values from it.
        /// </summary>
        private void InitializeState(WorkflowData workflowData) {
            metadataForUpdateToken = workflowData.Metadata;

            InitializeMetadata(metadataForUpdateToken);
        }

        private void InitializeMetadata(IMetadata metadata) {
            metadata.Remove(MetadataKey.UpdatedRefreshToken);
            metadata.Remove(MetadataKey.UpdatedAccessToken);
            metadata.Remove(MetadataKey.UpdatedDisplayName);
        }
    }
}
