/*
 * Defines an input job that starts a workflow from files on local storage. The abstract base
 * declares the MIME lists an input job can produce and reports one shared capability array. The
 * local-file executor turns the protocol buffer parameter into a list of paths. DoPreExecute
 * confirms that every path exists, and DoExecute appends one image entry per path to the workflow
 * data. Failures in both steps are rethrown as ElravoCoreException tagged with the job's
 * FunctionCode.
 */
using System;
using System.Threading.Tasks;
using Google.ProtocolBuffers;
using Elravo.Common.DI;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Util;
using Elravo.Functions.WF.Metadata;
namespace Elravo.Functions.WF.Job.Input
{
    /// <summary>
    /// Input Job基底クラス
    /// Input Jobから出力するデータの種類情報（出力するMIME一覧）を宣言する
    /// </summary>
    public abstract class InputJobBase<T> : JobExecutorBase<T>
    {
        /// <summary>
        /// JOB Capability一覧
        /// </summary>
        protected static JobType[] _jobType = new JobType[1];

        /// <summary>
        /// Input Job出力するMIME一覧を宣言する
        /// このメソッドがサブクラスの中に必須による実装しない場合はコンパイルできないは
        /// </summary>
        /// <returns>出力するMIMEリストの配列</returns>
        public abstract string[][] OutputMIMEListAsInputJob { get;}

        /// <summary>
        /// Construct a Job object
        /// </summary>
        /// <param name="param">
        /// Job parameters
        /// </param>		
        public InputJobBase(ByteString param, IMetadata metadata, 
                                                Action<WorkflowStateResult> workflowStateCallback,
                                                Action<WorkflowProgress> workflowProgressCallback, 
                                                System.Threading.CancellationTokenSource cts)
        : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
        {
        }

        /// <summary>
        /// JOB Capabilityの取得
        /// </summary>
        public override JobType[] JobCapability
        {
            get
            {
                // The array is static, so every instance of the same closed generic type returns
                // the same array object, and a change made through one job is seen by all of them.
                return _jobType;
            }
        }
    }

    /// <summary>
    /// ローカルファイル読み込みInput JOBの実装
    /// </summary>
    public class LoadFileFromLocalJobExecutor : InputJobBase<LoadFileFromLocalJobParam>
    {
        /// <summary>
        /// 出力詳細なMIME
        /// </summary>
        public override string[][] OutputMIMEListAsInputJob {
            get
            {
                // A new array is built on each read, so callers can change it without affecting
                // later reads; the order is fixed as JPEG, PDF, PNG.
                string[][] pdfMimeLists = new string[3][];
                pdfMimeLists[0] = STDMIME.JPEG;
                pdfMimeLists[1] = STDMIME.PDF;
                pdfMimeLists[2] = STDMIME.PNG;

                return pdfMimeLists;
            }
        }

        /// <summary>
        /// JOB Type取得
        /// </summary>
        public override JobKind JobKind
        {
            get
            {
                return JobKind.LoadFileFromLocal;
            }
        }

        /// <summary>
        /// FunctionCodeの取得
        /// </summary>
        protected override FunctionCode FunctionCode
        {            get { return FunctionCode.WF_EXEC_INPUT_LOCAL; }
        }

        IFileIO fileIO;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">パラメータ</param>
        public LoadFileFromLocalJobExecutor(ByteString param, IMetadata metadata, 
                                                Action<WorkflowStateResult> workflowStateCallback,
                                                Action<WorkflowProgress> workflowProgressCallback, 
                                                System.Threading.CancellationTokenSource cts)
        : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
        {
            // The file service is resolved once, when the job is constructed, and is then used by
            // DoPreExecute for each existence check.
            fileIO = RDI.Resolve<IFileIO>();
        }

        /// <summary>
        /// JOBが実行するのに必要なDataを取得するメソッド
        /// </summary>
        /// <param name="workflowData">省略しないパラメータ値</param>
        /// <returns>JOBが必要とするデータ情報</returns>
        protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
        {
            // An empty info object is returned because this job reads its input only from its own
            // parameter, not from earlier workflow data.
            return new JobRequiredDataInfo();
        }

        protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
        {
            try
            {
                // An empty path list passes this loop without any checks and the method returns
                // true.
                foreach (var path in param.FilePathsList)
                {
                    // The first missing path stops the loop, so paths after it are not checked.
                    if (await fileIO.FileExists(path).ConfigureAwait(false) == false)
                        throw new ElravoCoreException(ElravoCoreErrorCode.LoadSrcImageFailure);
                }
                return await Task.FromResult(true).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // The missing-file exception thrown above is also caught here and converted
                // together with any file service error, using the Internal major code.
                throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode, MajorCode.Internal, MinorCode.None);
            }

        }

        /// <summary>
        /// Jobの実行
        /// </summary>
        /// <param name="workflowData">省略しないパラメータ値</param>
        protected override async Task<bool> DoExecute(WorkflowData workflowData)
        {
            try
            {
                // With no paths, nothing is added and the method still returns true.
                if(param.FilePathsCount>0)
                {
                    foreach (var filePath in param.FilePathsList)
                    {
                        // Entries are appended without clearing the list, so paths ["a", "b"]
                        // added to a list of one entry give three entries. This step itself does
                        // not check that the files exist; that check is in DoPreExecute.
                        workflowData.ImageInfoList.Add(new ImageInfo() { ImagePath = filePath });
                    }
                }
                return await Task.FromResult(true).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode, MajorCode.Internal, MinorCode.None);
            }
        }

        /// <summary>
        /// Jobの終了処理
        /// </summary>
        /// <param name="workflowData">省略しないパラメータ値</param>
        protected override async Task<bool> DoPostExecute(
            WorkflowData workflowData)
        {
            // Execution acquires nothing, so there is nothing to release and this always reports
            // success.
            return await Task.FromResult(true).ConfigureAwait(false);
        }

        /// <summary>
        /// Jobの中断処理
        /// </summary>
        protected override bool DoCancel()
        {
            // Cancel always succeeds because this job has no running work to stop.
            return true;
        }

        /// <summary>
        /// パラメータのデシリアライズ
        /// </summary>
        /// <param name="protocolBuffersParam"></param>
        protected override LoadFileFromLocalJobParam DoDeserialize(
            ByteString protocolBuffersParam)
        {
            // The bytes passed to the constructor are turned into the typed parameter here, which
            // supplies the FilePathsList and FilePathsCount used above.
            return PBDeserializeHelper.DeserializeToLoadFileFromLocalJobParam(protocolBuffersParam);
        }
    }
}
