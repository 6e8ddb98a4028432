/*
 * Reads barcodes from every image in a workflow's image list and attaches each result to its
 * image, as a filter job that declares JPEG and PNG for both input and output. The reading
 * settings held in this.param are copied into a fresh request per image, the image path is set as
 * the source file, and the request goes to a barcode reader resolved from the container.
 * ConvertBarcodeInfo turns each library result into the workflow's own barcode type and position
 * record. The pre-execution, post-execution and cancel steps report success without doing any
 * work.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Reader;
using pb = global::Google.ProtocolBuffers;

namespace Elravo.Functions.WF.Job.Filter
{
    /// <summary>
    /// ジョブ：バーコード読取
    /// </summary>
    public class BarcodeReadingJobExecutor : FilterJobBase<Common.Descriptor.Workflow.BarcodeReadingJobParam>
    {
        #region コンストラクタ

        /// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="param">ジョブのパラメタ</param>
		/// <param name="metadata">メタデータインスタンス</param>
		/// <param name="workflowStateCallback">WFからの制御を受ける際に利用</param>
        /// <param name="workflowProgressCallback">ジョブからWFへの通知に利用</param>
        /// <param name="cts">キャンセル操作に利用する</param>
		public BarcodeReadingJobExecutor( pb::ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts )
			: base( param, metadata, workflowStateCallback, workflowProgressCallback, cts )
		{

		}

		#endregion

		#region IJobExecutor (Executor系)

		/// <summary>
		/// フィルタジョブで扱う入力MIMEタイプメソッド
		/// </summary>
		public override string[][] InputMIMEListAsFilterJob
		{
			get
            {
                // Each element is a whole MIME group from STDMIME, not a single string, and a new
                // array is built on each get; the output list declares the same two groups.
                return new string[][] { STDMIME.JPEG, STDMIME.PNG };
            }
		}

		/// <summary>
		/// ジョブの種類を取得する
		/// </summary>
		public override JobKind JobKind
		{
			get
            {
                return JobKind.ReadBarcode;
            }
		}
		/// <summary>
		/// フィルタジョブで扱う出力MIMEタイプメソッド
		/// </summary>
		public override string[][] OutputMIMEListAsFilterJob
		{
			get
            {
                return new string[][] { STDMIME.JPEG, STDMIME.PNG };
            }
		}

        /// <summary>
        /// 関数コードを取得する
        /// </summary>
		protected override FunctionCode FunctionCode
		{
			get
            {
                return FunctionCode.BarcodeReadingJob;
            }
		}

        /// <summary>
        /// WFからの実行停止要求操作(正常時)
        /// </summary>
        /// <returns>DoExecuteメソッドの中断による正常停止が成功したかどうか</returns>
		protected override bool DoCancel()
		{
			//ジョブの場合は、中断操作がないため、正常にCancel操作として完了したと戻す。
			return true;
		}

        /// <summary>
        ///  デシリアライズ
        /// </summary>
        /// <param name="protocolBuffersParam">トレイント取得処理をサポートするジョブに合わせた、
        /// シリアライズされたパラメタ(Googleが提供するProtocol Buffersのシリアライズ後のデータ)</param>
        /// <returns>ジョブに合わせた、デシリアライズされたパラメタ</returns>
        protected override Common.Descriptor.Workflow.BarcodeReadingJobParam DoDeserialize( pb.ByteString protocolBuffersParam )
		{
			// The whole job parameter arrives as a Protocol Buffers byte string, and the helper
			// turns it into the typed message whose BarcodeReadingParam DoExecute later copies for
			// each image.
			return PBDeserializeHelper.DeserializeToBarcodeReadingJobParam( protocolBuffersParam );
		}

        /// <summary>
        /// ジョブ実行前に、ジョブ実行に必要なデータを抽出し、WFへ知らせる。
        /// ※ これ以外にIWorkflowData#ExtractAsノードの設定で任意のトレイントを取得できないといけない
        /// ※ ジョブ終了時の設定でIWorkflowData#Injectの設定で任意のトレイントを更新できないといけない。
        /// ※ freezeされたトレイント(ATTR/META)がInjectされた場合(さらにgetOrCreateメソッドでToAttrayされた子トレイントも含む)
        /// 　は実行時例外とする。
        /// </summary>
        /// <param name="workflowData">実行時に利用するメモリ上のデータ対象をまとめたクラス</param>
        /// <returns>ジョブ実行に必要なデータの情報を取得</returns>
		protected override JobRequiredDataInfo DoGetJobRequiredDataInfo( WorkflowData workflowData )
		{
			// An empty info object is returned, so the workflow is asked to extract no extra data;
			// the images are taken directly from workflowData.ImageInfoList during execution.
			return new JobRequiredDataInfo();
		}

		/// <summary>
		/// 本体を実行する
		/// </summary>
        /// <param name="workflowData">実行時に利用するメモリ上のデータ対象をまとめたクラス</param>
        /// <returns>処理の内部でエラーが発生したかどうか</returns>
        /// <remarks>ここで内部でwhileを回す処理は、CancellationTokenの一時停止状態などを見極めて実行する必要がありますので注意が必要です。</remarks>
		protected override async Task<bool> DoExecute( WorkflowData workflowData )
		{
            // The blocking reader calls run inside Task.Run, so the whole loop stays off the
            // caller's thread and the awaited result is the lambda's return value.
            return await Task.Run(() =>
            {
                try
                {
                    // The reader is resolved once and reused for every image in the loop.
                    var barcodeReader = RDI.Resolve<IBarcodeReader>();

                    // Images are handled in list order, and an empty list reads nothing and still
                    // returns true.
                    for (int i = 0; i < workflowData.ImageInfoList.Count; i++)
                    {
                        // A new builder is seeded from the configured reading parameters on every
                        // pass, so each request differs only in its source file and the job's own
                        // parameter message is left as it is.
                        var inputParam = Common.Descriptor.Reader.BarcodeReadingParam.CreateBuilder(this.param.BarcodeReadingParam);
                        inputParam.SetSrcFile(workflowData.ImageInfoList[i].ImagePath);
                        var p = inputParam.Build();
                        var res = barcodeReader.Read(p);

                        // The converted result is stored on the same list entry that supplied the
                        // path, so workflowData is updated in place with one barcode record per
                        // image.
                        workflowData.ImageInfoList[i].SetBarcodeInfo(this.ConvertBarcodeInfo(res));

                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Any exception from resolving, reading or converting is rethrown as an
                    // ElravoCoreException tagged with BarcodeReadingJob, so failure leaves as an
                    // exception rather than as a false result.
                    throw ElravoCoreException.ConvertToElravoCoreException(ex, this.FunctionCode);
                }
            });
		}

        /// <summary>
        /// ライブラリの結果をRodem向けフォーマットに変換する。
        /// </summary>
        /// <param name="info">バーコード読取情報</param>
        /// <returns>Rodem向けバーコード読取情報</returns>
        private BarcodeInfo ConvertBarcodeInfo(Libraries.Common.Reader.BarcodeInfo info)
        {
            BarcodeInfo.BarcodeType ret;

            // Each listed library type maps to the workflow type of the same name; OTHER and any
            // value not listed fall through to default, so an unlisted library value becomes OTHER
            // instead of throwing.
            switch(info.Type)
            {
                case Libraries.Common.Reader.BarcodeInfo.BarcodeType.JAN:
                    ret = BarcodeInfo.BarcodeType.JAN;
                    break;

                case Libraries.Common.Reader.BarcodeInfo.BarcodeType.CODE39:
                    ret = BarcodeInfo.BarcodeType.CODE39;
                    break;

                case Libraries.Common.Reader.BarcodeInfo.BarcodeType.CODE128:
                    ret = BarcodeInfo.BarcodeType.CODE128;
                    break;

                case Libraries.Common.Reader.BarcodeInfo.BarcodeType.NW_7:
                    ret = BarcodeInfo.BarcodeType.NW_7;
                    break;

                case Libraries.Common.Reader.BarcodeInfo.BarcodeType.ITF:
                    ret = BarcodeInfo.BarcodeType.ITF;
                    break;

                case Libraries.Common.Reader.BarcodeInfo.BarcodeType.QR:
                    ret = BarcodeInfo.BarcodeType.QR;
                    break;

                case Libraries.Common.Reader.BarcodeInfo.BarcodeType.OTHER:
                default:
                    ret = BarcodeInfo.BarcodeType.OTHER;
                    break;
            }
            // The position values are passed in the order top, bottom, left, right, with the
            // decoded string last, so they must keep the order of the BarcodeInfo constructor
            // parameters.
            return new BarcodeInfo(ret, info.Position.Top, info.Position.Bottom, info.Position.Left, info.Position.Right, info.BarcodeString);
        }

        /// <summary>
        /// 本体を実行する後処理の実処理
        /// </summary>
        /// <param name="workflowData">実行時に利用するメモリ上のデータ対象をまとめたクラス</param>
        /// <returns>処理の内部でエラーが発生したかどうか</returns>
        protected override async Task<bool> DoPostExecute( WorkflowData workflowData )
        {
            // Returns an already completed true, because this job has no post-processing step.
            return await Task.FromResult(true).ConfigureAwait(false);
        }

        /// <summary>
        /// 本体を実行するの前処理の実処理
        /// </summary>
        /// <param name="workflowData">実行時に利用するメモリ上のデータ対象をまとめたクラス</param>
        /// <returns>処理の内部でエラーが発生したかどうか</returns>
        protected override async Task<bool> DoPreExecute( WorkflowData workflowData )
        {
            // Returns an already completed true, because this job needs no preparation before
            // reading.
            return await Task.FromResult(true).ConfigureAwait(false);
        }

		#endregion

    }
}
