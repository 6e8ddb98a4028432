/*
 * Two exception types that carry a ResultCode with the message. Result's exception constructor
 * reads the code only from ServiceException, so a RequestServiceException there becomes the
 * generic Error.
 */
using System;

namespace WebStorageService
{
    public class ServiceException : Exception
    {
        public ResultCode Code
        {
            get;
            private set;
        }

        public ServiceException(ResultCode code, string message = "")
            :base(message)
        {
            Code = code;
        }
    }

    public class RequestServiceException : Exception
    {
        public ResultCode Code
        {
            get;
            private set;
        }

        public RequestServiceException(ResultCode code, string message = "")
            :base(message)
        {
            Code = code;
        }
    }
}
