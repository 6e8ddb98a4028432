using System;

namespace WebStorageService
{
    /// <summary>
    /// サービスの処理結果を格納するクラス
    /// </summary>
    /// <typeparam name="T">処理結果の型</typeparam>
    public class Result<T>
    {
        /// <summary>
        /// 処理結果コード
        /// </summary>
        public ResultCode ResultCode { get; }

        /// <summary>
        /// 処理結果
        /// </summary>
        public T ResultObj { get; }

        /// <summary>
        /// 捕獲した例外
        /// </summary>
        public Exception Ex { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="code">結果コード</param>
        /// <param name="obj">処理結果</param>
        /// <param name="ex">捕獲した例外</param>
        public Result(ResultCode code, T obj, Exception ex = null)
        {
            this.ResultCode = code;
            this.ResultObj = obj;
            this.Ex = ex;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="code">結果コード</param>
        /// <param name="ex">捕獲した例外</param>
        public Result(ResultCode code, Exception ex = null)
        {
            // This constructor leaves ResultObj at default(T).
            this.ResultCode = code;
            this.Ex = ex;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ex">捕獲した例外</param>
        public Result(Exception ex)
        {
            // Only TaskCanceledException counts as cancellation. A ServiceException keeps its own
            // code, and every other exception, including a plain OperationCanceledException,
            // becomes ResultCode.Error.
            if (ex is System.Threading.Tasks.TaskCanceledException)
            {
                this.ResultCode = ResultCode.Cancel;
            }
            else
            {
                ServiceException serEx = ex as ServiceException;

                if (serEx != null)
                {
                    this.ResultCode = serEx.Code;
                }
                else
                {
                    this.ResultCode = ResultCode.Error;
                }
            }
            this.Ex = ex;
        }
    }
}
