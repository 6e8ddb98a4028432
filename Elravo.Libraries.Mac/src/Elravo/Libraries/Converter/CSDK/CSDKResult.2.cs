/*
 * Reports the outcome of a CSDKClient conversion through three factory methods, since the
 * constructor is private and every property has a private setter.
 */
using System.Collections.Generic;

namespace Elravo.Libraries.Converter.CSDK
{
    public class CSDKResult
    {
        public RecErr Error { get; private set; }
        public List<string> OutputFiles { get; private set; }
        public bool HasCanceled { get; private set; }

        private CSDKResult()
        {
        }

        public static CSDKResult SuccessResult(List<string> outputFiles)
        {
            return new CSDKResult()
            {
                Error = RecErr.REC_OK
                , OutputFiles = outputFiles
                , HasCanceled = false
            };
        }

        /// <summary>
        /// Error and cancel results carry an empty, non-null OutputFiles list, while SuccessResult
        /// stores whatever list it is given.
        /// </summary>
        public static CSDKResult ErrorResult(RecErr err)
        {
            return new CSDKResult()
            {
                Error = err
                , OutputFiles = new List<string>()
                , HasCanceled = false
            };
        }

        /// <summary>
        /// A cancel still carries REC_OK as its Error, so callers must test HasCanceled before
        /// treating REC_OK as success.
        /// </summary>
        public static CSDKResult CancelResult()
        {
            return new CSDKResult()
            {
                Error = RecErr.REC_OK
                , OutputFiles = new List<string>()
                , HasCanceled = true
            };
        }
    }
}
