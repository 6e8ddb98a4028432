/*
 * Carries the outcome of one HTTP call: the status code, the body value and any exception caught
 * while sending. HttpService fills it with the raw body string, or with null plus a status on
 * failure, and OfferingService reads Value and Exception to build an OfferingResult.
 */
using System;
using System.Net;

namespace OfferingService.Data
{
    /// <summary>
    /// Struct that defines the result of an HTTP request.
    /// </summary>
    public struct HttpResult<T> : IDisposable
    {
        /// <summary>
        /// HTTP status code of the response
        /// </summary>
        public HttpStatusCode StatusCode { get; private set; }

        /// <summary>
        /// Returned value
        /// </summary>
        public T Value { get; private set; }

        /// <summary>
        /// Exception for the request
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// Constructor of HttpResult struct.
        /// </summary>
        /// <param name="value">Value to be returned</param>
        /// <param name="statusCode">HTTP status code of the response</param>
        /// <param name="exception">Exception</param>
        public HttpResult(T value, HttpStatusCode statusCode, Exception exception = null)
        {
            this.Value = value;
            this.StatusCode = statusCode;
            this.Exception = exception;
        }

        /// <summary>
        /// Disposes the result
        /// </summary>
        public void Dispose()
        {
            // Only a Value that implements IDisposable is released, so for the string results
            // HttpService returns, Dispose does nothing.
            if (Value is IDisposable disposableValue)
            {
                // If value is disposable, dispose it.
                disposableValue.Dispose();
            }
        }
    }
}
