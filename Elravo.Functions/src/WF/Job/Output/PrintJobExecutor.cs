/*
 * Runs a print step inside a workflow: the pre-execution phase opens a PrintProvider on the
 * configured device and fetches its print capability as a check, and execution turns the
 * workflow's image paths into one print document and sends it to that device while forwarding
 * progress. Each phase creates its own provider and publishes it in duringExecutionProvider under
 * lockObj while its awaited calls run, so DoCancel can reach the live provider. The ticket's
 * layout type decides how many images the job asks for per run. Failures leave each phase as an
 * ElravoCoreException carrying this job's function code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Google.ProtocolBuffers;
using Elravo.Common;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.WF.Metadata;

namespace Elravo.Functions.WF.Job.Output
{
    /// <summary>
    /// プリントジョブ実行クラス
    /// </summary>
	public class PrintJobExecutor : OutputJobBase<PrintJobParam>
	{
        /// <summary>  ジョブ種別</summary>
		public override JobKind JobKind => JobKind.Print;

        /// <summary>  本ジョブで生成する結果Rodemエラー情報のFunctionCode</summary>
		protected override FunctionCode FunctionCode => FunctionCode.FC_WF_PRINT_JOB;

        /// <summary>  本ジョブがアウトプットジョブとして扱うMimeリスト</summary>
        public override string[][] InputMIMEListAsOutputJob => new[] { STDMIME.JPEG, STDMIME.PNG };

        /// <summary>
        /// Provider whose call is in progress, or null. It is set and cleared only while lockObj is
        /// held, so DoCancel reads it consistently with the phase that owns it.
        /// </summary>
        private PrintProvider duringExecutionProvider;
        private readonly object lockObj = new object();

	    /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">ジョブパラメタ</param>
        /// <param name="metadata">メタデータ保持クラス</param>
        /// <param name="workflowStateCallback">ワークフロー状態通知Action</param>
        /// <param name="workflowProgressCallback">ワークフロー進捗通知Action</param>
        /// <param name="cts">キャンセル通知</param>
        public PrintJobExecutor(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts)
            : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
        {
            // no action.
        }

        /// <summary>
        /// 本ジョブに必要な入力情報を渡す。
        /// </summary>
        /// <param name="workflowData">ジョブワークフロー内パラメタクラス</param>
        /// <returns>本ジョブに必要な入力情報</returns>
        protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
	    {
            // Layout types not listed here leave DataType and RequiredDataCount at their defaults.
            // For example, L4IN1 asks for 4 images per page.
            var layout = new JobRequiredDataInfo();
            // Only the four N-in-1 layouts switch the request to a fixed count, equal to the
            // number of images per page.
            switch (param.PrintParam.DefaultTicket.LayoutType)
		    {
			    case LayoutType.L2IN1:
                    layout.DataType = JobRequiredDataInfo.JobDataExecutionType.DataCountSpecified;
				    layout.RequiredDataCount = 2;
				    break;

			    case LayoutType.L4IN1:
                    layout.DataType = JobRequiredDataInfo.JobDataExecutionType.DataCountSpecified;
				    layout.RequiredDataCount = 4;
				    break;

			    case LayoutType.L9IN1:
                    layout.DataType = JobRequiredDataInfo.JobDataExecutionType.DataCountSpecified;
				    layout.RequiredDataCount = 9;
				    break;

                case LayoutType.L16IN1:
                    layout.DataType = JobRequiredDataInfo.JobDataExecutionType.DataCountSpecified;
				    layout.RequiredDataCount = 16;
				    break;
		    }
            return layout;
	    }

        /// <summary>
        /// 本ジョブの実行前に呼ばれます。
        /// </summary>
        /// <param name="workflowData">ジョブワークフロー内パラメタクラス</param>
        /// <returns>実行前処理結果</returns>
        protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
        {
            try
            {
                // Each phase builds a fresh provider and disposes it at the end of the using
                // block; none is kept between phases.
                using (var provider = new PrintProvider(param.DeviceInfo, null))
                {
                    lock (lockObj)
                    {
                        this.duringExecutionProvider = provider;
                    }

                    // Published before this await so that a cancel arriving while the capability
                    // request is pending reaches this provider.
                    var capability = await provider.GetPrintCapability().ConfigureAwait(false);

                    lock (lockObj)
                    {
                        this.duringExecutionProvider = null;
                    }

                    // A null capability counts as failure. The provider's recorded exception is
                    // thrown and then goes through the catch below.
                    if (capability == null)
                    {
                        throw provider.GetLastErrorInfo().Exception;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception that is already a ElravoCoreException is rethrown unchanged so
                // its error code survives. Anything else is wrapped with this job's function code.
                if (ex is ElravoCoreException)
                {
                    // A bare throw keeps the original stack trace and error code.
                    throw;
                }
                throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.FC_WF_PRINT_JOB);
            }
            finally
            {
                // Clears the field on every exit path, including exceptions, so a later DoCancel
                // does not act on this phase's provider.
                lock (lockObj)
                {
                    this.duringExecutionProvider = null;
                }
            }
            return true;
        }

        /// <summary>
        /// 本ジョブの実行を行います。
        /// </summary>
        /// <param name="workflowData">ジョブワークフロー内パラメタクラス</param>
        /// <returns>本ジョブの実行結果</returns>
        protected override async Task<bool> DoExecute(WorkflowData workflowData)
        {
            PrintProviderParam providerParam = null;

            try
            {
                // The execute phase prints with its own provider, so the capability check in
                // DoPreExecute does not carry over.
                var fileList = GetTargetFileList(workflowData);

                providerParam = CreatePrintProviderParam(param, fileList, workflowData);

                using (var provider = new PrintProvider(param.DeviceInfo, null))
                {
                    lock (lockObj)
                    {
                        this.duringExecutionProvider = provider;
                    }

                    // The capability result is not used here; the call is made before printing.
                    // The token check after it stops the job if a cancel came in during that wait.
                    await provider.GetPrintCapability().ConfigureAwait(false);
                    this.cts.Token.ThrowIfCancellationRequested();

                    // The status callback does nothing. Each progress report is copied into a
                    // JobProgress and passed on through CallProgressCallback.
                    var result = await provider.Print(providerParam, (statusCallback) =>
                       {
                           //チェックステータス入力なし
                       },
                        (progressCallback) =>
                        {
                            var jobProgress = new JobProgress { TotalNum = progressCallback.Total, CurrentNum = progressCallback.Current };
                            CallProgressCallback(jobProgress);
                        }
                    )
                    .ConfigureAwait(false);

                    lock (lockObj)
                    {
                        this.duringExecutionProvider = null;
                    }
                    // Any state other than Complete is treated as failure below.
                    if (result.BaseFuncState == BaseFuncState.Complete)
                    {
                        return true;
                    }

                    // A PrintCancel result throws only if the token is actually cancelled. If the
                    // provider reports PrintCancel while the token is not cancelled, execution
                    // falls through, records the error and returns false.
                    if (result.ElravoErrorInfo.ElravoCoreErrorCode.GetMinorCode() == MinorCode.PrintCancel)
                    {
                        this.cts.Token.ThrowIfCancellationRequested();
                    }

                    // The error is taken from the provider's LastErrorInfo, not from
                    // result.ElravoErrorInfo.
                    this.LastErrorInfo = provider.LastErrorInfo;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Unlike DoPreExecute, every exception is passed through the conversion here,
                // including ElravoCoreException and the cancellation exception from
                // ThrowIfCancellationRequested.
                throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.FC_WF_PRINT_JOB);
            }
            finally
            {
                lock (lockObj)
                {
                    this.duringExecutionProvider = null;
                }
            }
        }

        /// <summary>
        /// 本ジョブの実行後に呼ばれます。
        /// </summary>
        /// <param name="workflowData">ジョブワークフロー内パラメタクラス</param>
        /// <returns>実行後処理結果</returns>
        protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
        {
            // No post-processing is done; this phase always succeeds.
            return await Task.FromResult(true).ConfigureAwait(false);
        }

        /// <summary>
        /// プロトコルバッファシリアライズ用のデータを復元する
        /// </summary>
        /// <param name="protocolBuffersParam">プロトコルバッファ経由で取得したjsonパラメタ</param>
        /// <returns>ジョブパラメタ</returns>
        protected override PrintJobParam DoDeserialize(ByteString protocolBuffersParam)
        {
            return PBDeserializeHelper.DeserializeToPrintJobParam(protocolBuffersParam);
        }

        /// <summary>
        /// 本ジョブのキャンセルを実施する
        /// </summary>
        /// <returns>実施できたかどうか(通常は返値を参照しなくて良いです)</returns>
        protected override bool DoCancel()
        {
            // Holding the lock while calling Cancel means the running phase cannot clear the field
            // partway through this call. When no provider is published, nothing is cancelled.
            lock (lockObj)
            {
                if (this.duringExecutionProvider != null)
                {
                    this.duringExecutionProvider.Cancel(false);
                }
            }
            // Returns true even when there was no provider to cancel.
            return true;
        }

        /// <summary>
        /// プリントワークフローのソースとなるファイルリストを作成する
        /// </summary>
        /// <param name="workflowData">ワークフローデータ</param>
        /// <returns>プリントファイルパスリスト</returns>
        private List<string> GetTargetFileList(WorkflowData workflowData)
        {
            // One path per image entry, in list order. An empty ImageInfoList yields an empty
            // list, which is still passed to the provider.
            return workflowData.ImageInfoList.Select(i => i.ImagePath).ToList();
        }

        /// <summary>
        /// プリントワークフローのパラメタを作成する
        /// </summary>
        /// <param name="jobParam">ジョブパラメタ</param>
        /// <param name="fileList">プリントファイルパスリスト</param>
        /// <param name="workflowData">ワークフローデータ</param>
        /// <returns>プリントワークフローのパラメタ</returns>
        private PrintProviderParam CreatePrintProviderParam(PrintJobParam jobParam, List<string> fileList, WorkflowData workflowData)
        {
            // Both preview limits are fixed at 10 rather than taken from the job parameters.
            var printPreviewParam = PrintPreviewParam.CreateBuilder().SetPreviewWidthMax(10).SetPreviewHeightMax(10).Build();

            var printParam = jobParam.PrintParam.ToBuilder();
            // Edits a builder copy, so jobParam.PrintParam stays unchanged. The cache directory
            // from workflow metadata replaces any value in the ticket.
            printParam.SetCacheDir(this.WorkflowMetadata.GetValue(MetadataKey.CacheDirectory));

            // All files go into a single PrintDocument, added after any documents the parameter
            // already holds.
            var p = printParam.AddPrintDocuments(PrintDocument.CreateBuilder().AddRangeDocument(fileList).Build()).Build();

            // The provider gets one parameter combining the print settings and the preview limits.
            return PrintProviderParam.CreateBuilder().SetPrintParam(p).SetPrintPreviewParam(printPreviewParam).Build();
        }
    }
}
