using System;

namespace WebStorageService
{
    ///<summary>
    /// GetAsync(), GetAsyncとGetAsyncはこの例外をスローする可能性があります。
    /// </summary>
    public class ServiceException : Exception
    {
        /// <summary>
        /// 起因するResultCode
        /// </summary>
        public ResultCode Code { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///<param name="code">起因するResultCode</param>
        /// <param name="message">メッセージ</param>
        public ServiceException(ResultCode code, string message = "")
            : base(message)
        {
            this.Code = code;
        }
    }

    /// <summary>
    /// This type carries a ResultCode but does not derive from ServiceException. Result(Exception)
    /// therefore reports it as ResultCode.Error and drops its Code.
    /// </summary>
    public class RequestServiceException : Exception
    {
        /// <summary>
        /// 起因するResultCode
        /// </summary>
        public ResultCode Code { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///<param name="code">起因するResultCode</param>
        /// <param name="message">メッセージ</param>
        public RequestServiceException(ResultCode code, string message = "")
            : base(message)
        {
            this.Code = code;
        }
    }
}
