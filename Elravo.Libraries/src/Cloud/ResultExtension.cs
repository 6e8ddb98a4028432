/*
 * Turns any storage-library Result into the application's error info by wrapping its exception
 * together with its converted result code. An OK result still yields an error info carrying OK.
 */
using Elravo.Common.Error;

namespace Elravo.Libraries.Cloud
{
    using WebStorageService;
    using CoreResultCode = Elravo.Common.Error.ElravoCoreErrorCode;
    internal static class ResultExtension
    {
        public static ElravoErrorInfo ConvertToElravoErrorInfo<T>(this Result<T> result)
        {
            return new ElravoErrorInfo(
                new ElravoCoreException(result.Ex, result.ResultCode.Convert())
                );
        }
    }
}
