/*
 * Translates result codes between the storage library and the application's core error codes using
 * one dictionary keyed by the library code. The forward direction is a hash lookup. The reverse
 * direction scans the same table for an entry with the matching value, so both directions stay
 * consistent only while each core code appears once. Unmapped codes fall back to Other going
 * forward and to CheckError going back.
 */
using System.Collections.Generic;
using System.Linq;

namespace Elravo.Libraries.Cloud
{
    using CoreResultCode = Elravo.Common.Error.ElravoCoreErrorCode;
    using ServiceResultCode = WebStorageService.ResultCode;
    internal static class ResultCodeMapExtension
    {
        public static CoreResultCode Convert(this ServiceResultCode resultCode)
        {
            // A library code missing from the table, such as CheckError, becomes Other.
            if (!dict.TryGetValue(resultCode, out var value)) { return CoreResultCode.Other; }
            return value;
        }
        /// <summary>
        /// The reverse lookup is a linear scan over all 21 entries, done once by ContainsValue and
        /// again by First. For example, Other maps back to OtherError, and a core code with no
        /// entry maps to CheckError.
        /// </summary>
        public static ServiceResultCode Convert(this CoreResultCode errorCode) => 
            !dict.ContainsValue(errorCode) ? ServiceResultCode.CheckError : dict.First(keyValue => keyValue.Value == errorCode).Key;


        /// <summary>
        /// Every core code appears here at most once as a value. A duplicate would make the reverse
        /// conversion pick whichever entry enumerates first.
        /// </summary>
        private static readonly Dictionary<ServiceResultCode, CoreResultCode> dict = new Dictionary<ServiceResultCode, CoreResultCode>
        {
            { ServiceResultCode.AuthError, CoreResultCode.AuthError },
            { ServiceResultCode.Canceled, CoreResultCode.Canceled },
            { ServiceResultCode.ServerError, CoreResultCode.ServerError },
            { ServiceResultCode.StorageFull, CoreResultCode.StorageFull },
            { ServiceResultCode.OtherError, CoreResultCode.Other },
            { ServiceResultCode.AlreadyExists, CoreResultCode.AlreadyExists },
            { ServiceResultCode.NotFound, CoreResultCode.NotFound },
            { ServiceResultCode.InvalidFileName, CoreResultCode.InvalidFileName },
            { ServiceResultCode.Timeout, CoreResultCode.Timeout },
            { ServiceResultCode.Forbidden, CoreResultCode.Forbidden },
            { ServiceResultCode.NetworkError, CoreResultCode.NetworkError },
            { ServiceResultCode.PathTooLong, CoreResultCode.PathTooLong },
            { ServiceResultCode.FileSizeOver, CoreResultCode.FileSizeOver },
            { ServiceResultCode.BadRequest, CoreResultCode.BadRequest },
            { ServiceResultCode.TooManyRequests, CoreResultCode.TooManyRequests },
            { ServiceResultCode.ServiceUnavailable, CoreResultCode.ServiceUnavailable },
            { ServiceResultCode.TokenExpired, CoreResultCode.TokenExpired },
            { ServiceResultCode.InvalidToken, CoreResultCode.InvalidToken },
            { ServiceResultCode.ProxyError, CoreResultCode.ProxyError },
            { ServiceResultCode.OK, CoreResultCode.OK },
            { ServiceResultCode.SslError, CoreResultCode.SslError }
        };
    }
}
