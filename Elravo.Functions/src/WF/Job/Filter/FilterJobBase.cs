/*
 * Abstract base for filter jobs that makes each subclass declare its input and output MIME groups.
 * Its constructor passes every argument unchanged to JobExecutorBase. It reports the job
 * capability as a filter job through one static array shared by every instance and subclass.
 */
using System;
using System.Threading;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Util;
using pb = global::Google.ProtocolBuffers;

namespace Elravo.Functions.WF.Job.Filter
{
    /// <summary>
    /// 【フィルタ系】ファイルフィルタを呼び出す規定の抽象クラス
    /// </summary>
    /// <typeparam name="T">ジョブのパラメタ</typeparam>
    public abstract class FilterJobBase<T> : JobExecutorBase<T>
    {
        #region プロパティ

        /// <summary>
        /// 出力MIMEリスト
        /// </summary>
		public abstract string[][] OutputMIMEListAsFilterJob
		{
			// Each element is one MIME group held as a string array, for example STDMIME.JPEG, so
			// implementers return an array of groups rather than flat strings.
			get;
		}

        /// <summary>
        /// 入力MIMEリスト
        /// </summary>
        public abstract string[][] InputMIMEListAsFilterJob
        {
            get;
        }

        /// <summary>
        /// ジョブ種別　（内部利用。削除するかもしれないので対応しないこと。）
        /// </summary>
		public override JobType[] JobCapability
		{
			get
			{
				// The same static array instance is handed to every caller and every subclass, and
				// it holds the single entry FilterJob.
				return _jobType;
			}
		}
		#endregion

		#region INITIALIZE

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="param">ジョブのパラメタ</param>
		/// <param name="metadata">メタデータインスタンス</param>
		/// <param name="workflowStateCallback">WFからの制御を受ける際に利用</param>
        /// <param name="workflowProgressCallback">ジョブからWFへの通知に利用</param>
        /// <param name="cts">キャンセル操作に利用する</param>
        public FilterJobBase( pb::ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback
            , Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts )
            : base( param, metadata, workflowStateCallback, workflowProgressCallback, cts )
		{

		}
		#endregion

		#region UTIL

		/// <summary>
		/// ジョブ種別定義（ジョブ設計ガイド title=3.2.jobファイル添付仕様 note=＜ジョブ種別定義＞を参照）
		/// </summary>
		protected static JobType[] _jobType = new JobType[] { JobType.FilterJob };

		#endregion

	}
}
