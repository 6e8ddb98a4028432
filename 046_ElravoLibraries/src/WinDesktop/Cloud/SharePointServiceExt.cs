using Elravo.Common.Error;
using Elravo.Libraries.Common.Cloud;

using System;
using System.Collections.Generic;


namespace Elravo.Libraries.WinDesktop.Cloud
{
    /// <summary>
    /// Maps SharePointService log levels and error codes to the app's own types.
    /// </summary>
    public static class SharePointServiceExt
    {
        /// <summary>
        /// FileLock has no dedicated app code and maps to E_SP_UNDEFINED; every other listed
        /// service code has its own app code.
        /// </summary>
        private static readonly Dictionary<SharePointService.SharePointServiceException.SharePointServiceErrorCode, ElravoCoreErrorCode> errorCodeDic = new Dictionary<SharePointService.SharePointServiceException.SharePointServiceErrorCode, ElravoCoreErrorCode>
        {
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.LoginFail, ElravoCoreErrorCode.E_SP_LOGIN_FAIL},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.FormDigestValueExpired,  ElravoCoreErrorCode.E_SP_FORMDIGESTVALUE_EXPIRED},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.CancelFail,  ElravoCoreErrorCode.E_SP_CANCEL_FAIL},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.FileLock,  ElravoCoreErrorCode.E_SP_UNDEFINED},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.HashChecksumFail, ElravoCoreErrorCode.E_SP_HASH_CHECKSUM_FAIL},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.InvalidCredential, ElravoCoreErrorCode.E_SP_INVALID_CREDENTIAL},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.InvalidSID, ElravoCoreErrorCode.E_SP_INVALID_SID},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.InvalidURL, ElravoCoreErrorCode.E_SP_INVALID_URL},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.IOError, ElravoCoreErrorCode.E_SP_IO_ERROR},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.DirectoryNotFound, ElravoCoreErrorCode.E_SP_DIRECTORY_NOT_FOUND},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.ServerFull,  ElravoCoreErrorCode.E_SP_SERVER_FULL},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.ServerError,  ElravoCoreErrorCode.E_SP_SERVER_ERROR},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.RequestFailure, ElravoCoreErrorCode.E_SP_REQUEST_FAILURE},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.AuthenticationMode,  ElravoCoreErrorCode.E_SP_AUTHENTICATION_MODE},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.AdalError,  ElravoCoreErrorCode.E_SP_ADAL_ERROR},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.LocationNotValid,  ElravoCoreErrorCode.E_SP_LOCATION_NOT_VALID},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.UploadCancel, ElravoCoreErrorCode.E_SP_UPLOAD_CANCEL },
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.UploadHashChecksumFail, ElravoCoreErrorCode.E_SP_UPLOAD_HASH_CHECKSUM_FAIL}
        };
        
        /// <summary>
        /// Levels not matched below, including INFO and any value added later, are reported as
        /// INFO.
        /// </summary>
        public static LogLevelForSharePointService Convert(this SharePointService.LogLevel loglevel)
        {
            switch (loglevel)
            {
                case SharePointService.LogLevel.NONE:
                    return LogLevelForSharePointService.NONE;
                case SharePointService.LogLevel.DEBUG:
                    return LogLevelForSharePointService.DEBUG;
                case SharePointService.LogLevel.ERROR:
                    return LogLevelForSharePointService.ERROR;
                default:
                    return LogLevelForSharePointService.INFO;
            }
        }

        /// <summary>
        /// A code missing from the map makes the lookup throw KeyNotFoundException, which is caught
        /// so an unmapped code yields E_SP_UNDEFINED instead of an exception.
        /// </summary>
        public static ElravoCoreErrorCode Convert(this SharePointService.SharePointServiceException.SharePointServiceErrorCode errorCode)
        {
            try
            {
                return errorCodeDic[errorCode];
            }
            catch
            {
                return ElravoCoreErrorCode.E_SP_UNDEFINED;
            }
        }
    }
}
