/*
 * Uploads a workflow's output files, and any index files, to an FTP server as one workflow job.
 * The base class drives the phases: DoDeserialize turns the protocol-buffer parameter into the job
 * settings, DoPreExecute checks those settings and opens an FTPServiceProvider with a connection
 * test, and DoExecute uses that same provider for the uploads, reporting progress and updating a
 * counter. After each provider call the last error info is read, and any minor code other than
 * 0xffff becomes an ElravoCoreException. DoExecute relies on _provider having been set by
 * DoPreExecute, and Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Google.ProtocolBuffers;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Functions.Log;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.FTP;
using Elravo.Libraries.Common.Util;

namespace Elravo.Functions.WF.Job.Output
{
    public class SaveFileToFTPExecutor : OutputJobBase<SaveFileToFTPJobParam>
    {
        #region 變數
        /// <summary>
        /// Created in DoPreExecute and reused by both uploads in DoExecute; it stays null until
        /// pre-execution runs.
        /// </summary>
        private FTPServiceProvider _provider;
        /// <summary>
        /// Set after the first full pass so later Dispose calls return early and the provider is
        /// not disposed again.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Given to the connection test in DoPreExecute and cancelled by DoCancel.
        /// </summary>
        private CancellationTokenSource cancellationTokenSourceForPreExecute = new CancellationTokenSource();
        /// <summary>
        /// Given to both uploads; DoCancel cancels it, and so does DoExecute when the shared cts is
        /// already cancelled on entry.
        /// </summary>
        private CancellationTokenSource cancellationTokenSourceForExecute = new CancellationTokenSource();
        private static JobType[] _jobType = new JobType[] { JobType.OutputJob, JobType.FilterJob };
        #endregion

        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="param"></param>
        /// <param name="metadata"></param>
        /// <param name="workflowStateCallback"></param>
        /// <param name="workflowProgressCallback"></param>
        /// <param name="cts"></param>
        public SaveFileToFTPExecutor(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts)
            : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
        {
        }

        /// <summary>
        /// releases all resources used by this <see cref="SaveFileToFTPExecutor" />
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposed) return;
            if (disposing)
            {
                // The null-conditional covers disposal of a job whose DoPreExecute never created a
                // provider.
                _provider?.Dispose();
                // 這邊就把外部所引用可以重複叫用的東西放一起
            }
            base.Dispose(disposing);
            disposed = true;
        }

        #region OverrideMethod
        /// <summary>
        /// A new empty array is returned on each read.
        /// </summary>
        public override string[][] InputMIMEListAsOutputJob => new string[0][];

        /// <summary>
        /// Gets job logs
        /// </summary>
        /// <param name="prefix">The prefix</param>
        /// <returns>The job log</returns>
        public override IEnumerable<(string, string)> GetJobLogs(string prefix)
        {
            // The iterator is lazy, so this dictionary is built only when the caller starts
            // enumerating; each key/value pair is yielded unchanged as a tuple.
            var fileActionTypeDict = JalveVikUtil.CreateFileActionTypeDictionary(prefix, JalveVikConstant.FileAction.ActionType.ScanToFTPSFTP);
            foreach (var kvp in fileActionTypeDict)
            {
                yield return (kvp.Key, kvp.Value);
            }
        }
        #endregion

        /// <summary>
        /// Workflow job類型
        /// </summary>
        public override JobKind JobKind => JobKind.SaveFileToFTP;

        /// <summary>
        /// 此 Job 的 Function Code
        /// </summary>
        protected override FunctionCode FunctionCode => FunctionCode.Job_SaveToFTP_Execute;

        /// <summary>
        /// FTPServer的設定是否已經完成
        /// </summary>
        public bool IsFTPServerSetCompleted => param.FtpServerSetting != null
                                               && ((param.FtpServerSetting.FtpServiceType == FtpServerSetting.Types.FtpServiceType.Ftps && param.FtpServerSetting.FtpShouldUseSsl == false) // For FTPS
                                                   ? !string.IsNullOrEmpty(param.FtpServerSetting.FtpAddress) // The address
                                                   : (!string.IsNullOrEmpty(param.FtpServerSetting.FtpAddress) // The address
                                                       && !string.IsNullOrEmpty(param.FtpServerSetting.FtpUserName) // The user name
                                                       && !string.IsNullOrEmpty(RDI.Resolve<IEncryptionService>().Decrypt(param.FtpServerSetting.FtpPassword.ToByteArray())))); // The password

        #region 實作 Method
        /// <summary>
        /// 實際作業的 Cancel
        /// </summary>
        protected override bool DoCancel()
        {
            // Both sources are cancelled whichever phase is running, and the result is true in
            // every case.
            cancellationTokenSourceForPreExecute.Cancel();
            cancellationTokenSourceForExecute.Cancel();

            return true;
        }

        /// <summary>
        /// 實際作業的 Deserialize
        /// </summary>
        protected override SaveFileToFTPJobParam DoDeserialize(ByteString protocolBuffersParam)
        {
            try
            {
                // Any deserialization failure is rethrown as an ElravoCoreException tagged with
                // this job's FunctionCode.
                return PBDeserializeHelper.DeserializeToSaveFileToFTPJobParam(protocolBuffersParam);
            }
            catch (Exception ex)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode);
            }
        }

        /// <summary>
        /// 實際作業的 GetJobRequiredDataInfo
        /// </summary>
        protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
        {
            // The same AllDataRequired type is requested whatever workflow data is passed in.
            return new JobRequiredDataInfo()
            {
                DataType = JobRequiredDataInfo.JobDataExecutionType.AllDataRequired
            };
        }

        /// <summary>
        /// 實際作業的 PreExecute
        /// </summary>
        protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
        {
            // 檢查是否已經取消
            if (cancellationTokenSourceForPreExecute.IsCancellationRequested)
            {
                // Cancellation is checked before any connection is attempted.
                throw new ElravoCoreException(ElravoCoreErrorCode.Job_SaveToFTP_Job_Is_Cancelled);
            }

            // 檢查FTP伺服器設定
            if (!this.IsFTPServerSetCompleted)
            {
                // For FTPS without SSL only an address is required; otherwise the address, the
                // user name and a password that decrypts to a non-empty string are all required,
                // with IEncryptionService resolved on each check.
                throw new ElravoCoreException(ElravoCoreErrorCode.Job_SaveToFTP_FunctionErrorForFTPServerNotSet);
            }

            // 簡易測試
            _provider = new FTPServiceProvider(param.FtpServerSetting);
            // The connection test uses the pre-execute token source, so DoCancel can interrupt it.
            await _provider.VerifyConnectionAsync(cancellationTokenSourceForPreExecute).ConfigureAwait(false);
            // Failures are read from the provider's last error info; the thrown exception carries
            // the provider's exception, error code and description.
            if (_provider?.GetLastErrorInfo().ElravoCoreErrorCode.GetMinorCode() != (MinorCode)0xffff) throw new ElravoCoreException(_provider.LastErrorInfo.Exception, _provider.LastErrorInfo.ElravoCoreErrorCode, _provider.LastErrorInfo.Description);

            // Once the checks pass, pre-execution always reports success.
            return await Task.Run(() => true);
        }

        /// <summary>
        /// 實際作業的 Execute
        /// </summary>
        protected override async Task<bool> DoExecute(WorkflowData workflowData)
        {
            // 檢查是否已經取消
            if (this.cts.IsCancellationRequested)
            {
                // This check reads the shared cts; the upload source is cancelled too before the
                // job throws.
                this.cancellationTokenSourceForExecute.Cancel();
                throw new ElravoCoreException(ElravoCoreErrorCode.Job_SaveToFTP_Job_Is_Cancelled);
            }

            // 參數
            var fileList = GetFilePathList(workflowData, MetadataKey.FilePathList);
            // Index files come only from metadata, so without that key the list is empty and the
            // index upload is skipped.
            var indexfileList = GetFilePathList(workflowData, MetadataKey.IndexFileList);
            // Overwrite defaults to true when the job settings leave it unset; the file name rule
            // stays null when unset.
            var overwrite = this.param.JobCommon.HasShouldOverwrite ? this.param.JobCommon.ShouldOverwrite : true;
            var fileNameRule = this.param.JobCommon.HasFileNameRule ? this.param.JobCommon.FileNameRule : null;

            // 上傳圖檔到 FTP 
            this.CallProgressCallback(new JobProgress
            {
                TotalNum = fileList.Count,
                CurrentNum = 1,
            });

            // The upload runs inside Task.Run and reports through the callback, which receives
            // currentNum and totalCount.
            await Task.Run(async () => await _provider
                .UploadAsync(this.param.FtpServerSetting, overwrite, fileNameRule, fileList, (currentNum, totalCount) =>
                {
                    // For example, with three files the job first reports 1 of 3; a callback of
                    // (1, 3) reports 2 of 3, and one of (3, 3) reports nothing. TotalNum comes
                    // from fileList.Count, not from totalCount.
                    if (currentNum != totalCount)
                    {
                        CallProgressCallback(new JobProgress
                        {
                            TotalNum = fileList.Count,
                            CurrentNum = currentNum + 1
                        });
                    }
                }, this.cancellationTokenSourceForExecute)
                .ConfigureAwait(false));
            // A failed main upload throws here, before any index file is sent.
            if (_provider?.GetLastErrorInfo().ElravoCoreErrorCode.GetMinorCode() != (MinorCode)0xffff) throw new ElravoCoreException(_provider.LastErrorInfo.Exception, _provider.LastErrorInfo.ElravoCoreErrorCode, _provider.LastErrorInfo.Description);

            // 如果有設定IndexSetting
            if (indexfileList.Count > 0 && !cts.IsCancellationRequested)
            {
                // This runs only when index files exist and the shared cts has not been cancelled.
                await Task.Run(async () =>
                {
                    // The index setting is read from the job's WorkflowMetadata, not from
                    // workflowData.Metadata. Its ShouldOverwrite replaces the job's overwrite
                    // flag, and progress from this upload is ignored.
                    var indexSetting = IndexSetting.DeserializeFromJson(WorkflowMetadata.GetValue(MetadataKey.IndexSetting));
                    await _provider
                        .UploadAsync(this.param.FtpServerSetting, indexSetting.ShouldOverwrite, fileNameRule, indexfileList, (currentNum, totaleCount) => { }, this.cancellationTokenSourceForExecute)
                        .ConfigureAwait(false);
                });
            }
            // When the index upload is skipped, this check reads the error info left by the main
            // upload again.
            if (_provider?.GetLastErrorInfo().ElravoCoreErrorCode.GetMinorCode() != (MinorCode)0xffff) throw new ElravoCoreException(_provider.LastErrorInfo.Exception, _provider.LastErrorInfo.ElravoCoreErrorCode, _provider.LastErrorInfo.Description);

            // 記數器
            if (workflowData.ContainsCcCounter && RDI.IsRegistered<ICcCounterService>())
            {
                // The counter grows by the number of paths in fileList, but only when the workflow
                // data carries a counter and a service is registered.
                RDI.Resolve<ICcCounterService>().UpdateCcCount(fileList.Count);
            }

            return true;
        }

        /// <summary>
        /// A metadata entry under the key always wins. Without it, FilePathList falls back to the
        /// ImagePath of every image info, and any other key gives an empty list; for example, two
        /// images and no entry give their two paths.
        /// </summary>
        private List<string> GetFilePathList(WorkflowData workflowData, MetadataKey metadataKey)
        {
            if (workflowData.Metadata.ContainsKey(metadataKey))
            {
                return FilePathList.DeserializeFromJson(workflowData.Metadata.GetValue(metadataKey)).FileList; //指定檔名清單
            }
            if (metadataKey == MetadataKey.FilePathList)
            {
                return workflowData.ImageInfoList.Select(imageInfo => imageInfo.ImagePath).ToList(); //影像資訊清單內的完整檔案路徑清單
            }

            return new List<string>();
        }

        /// <summary>
        /// 實際作業的 PostExecute
        /// </summary>
        protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
        {
            // Post-execution does no work and always reports success.
            return await Task.Run(() => true);
        }
        #endregion
    }
}
