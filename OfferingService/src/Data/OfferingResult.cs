/*
 * Outcome handed to callers of OfferingService: the deserialized reply or null, a ResultCode set
 * by SendRequest to tell success from connection or handling failure, and any caught exception.
 */
using System;

namespace OfferingService.Data
{
    public struct OfferingResult<T>
    {
        public ResultCode ResultCode { get; private set; }

        /// <summary>
        /// Returned value
        /// </summary>
        public T Value { get; private set; }

        /// <summary>
        /// Exception for the request
        /// </summary>
        public Exception Exception { get; private set; }

        public OfferingResult (T v, ResultCode resultCode, Exception exception = null)
        {
            this.Value = v;
            this.ResultCode = resultCode;
            this.Exception = exception;
        }
    }
}
