/*
 * Pairs a ResultCode with an optional payload and exception. Every property is set only in a
 * constructor. The exception-only constructor picks the code from the exception type:
 * TaskCanceledException gives Cancel, ServiceException gives its own Code, and any other type
 * gives Error.
 */
using System;

namespace WebStorageService
{
    /// <summary>
    /// イベント等の結果オブジェクト
    /// </summary>
    /// <typeparam name="T">使用するオブジェクトのタイプ</typeparam>
    public class Result<T>
    {
        /// <summary>
        /// 結果状態コード
        /// </summary>
        public ResultCode ResultCode
        {
            get;
        }

        /// <summary>
        /// イベント等の結果オブジェクト
        /// </summary>
        public T ResultObj
        {
            get;
        }

        /// <summary>
        /// エラー発生時の例外オブジェクト
        /// </summary>
        public Exception Ex
        {
            get;
        }

        public Result(ResultCode code, T obj, Exception ex = null)
        {
            this.ResultCode = code;
            this.ResultObj = obj;
            this.Ex = ex;
        }

        /// <summary>
        /// ResultObj keeps the default value of T, for example null for reference types.
        /// </summary>
        public Result(ResultCode code, Exception ex = null)
        {
            this.ResultCode = code;
            this.Ex = ex;
        }

        public Result(Exception ex)
        {
            // These two types are unrelated, so checking order does not change the outcome. A
            // subclass of TaskCanceledException also maps to Cancel.
            if (ex is System.Threading.Tasks.TaskCanceledException)
            {
                ResultCode = ResultCode.Cancel;
            }
            else if (ex is ServiceException)
            {
                ResultCode = (ex as ServiceException).Code;
            }
            else
            {
                ResultCode = ResultCode.Error;
            }

            this.Ex = ex;
        }
    }
}
