// Query2 (written from its callers): the outcome of a Query2 call: a value, or a QueryState with the exception behind it.
using System;

namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    public class QueryServiceExResult<T>
    {
        public QueryServiceExResult(T value)
        {
            Result = QueryState.Success;
            Value = value;
        }

        public QueryServiceExResult(QueryState result, Exception exception = null)
        {
            Result = result;
            Exception = exception;
        }

        public QueryState Result { get; }

        public T Value { get; }

        public Exception Exception { get; }
    }
}
