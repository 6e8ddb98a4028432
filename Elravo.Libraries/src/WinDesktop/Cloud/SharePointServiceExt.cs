/*
 * Extension methods that translate the SharePoint library's log levels and error codes into the
 * app's own types. Log levels are matched in a switch, and error codes are looked up in a static
 * dictionary. Any error code missing from that dictionary falls back to E_SP_UNDEFINED, so the
 * conversion never throws to its caller.
 */
using Elravo.Common.Error;
using Elravo.Libraries.Common.Cloud;

using System;
using System.Collections.Generic;


namespace Elravo.Libraries.WinDesktop.Cloud
{
    public static class SharePointServiceExt
    {
        /// <summary>
        /// The SharePointService codes (023) that have an app code; the others map to E_SP_UNDEFINED.
        /// </summary>
        private static readonly Dictionary<SharePointService.SharePointServiceException.SharePointServiceErrorCode, ElravoCoreErrorCode> errorCodeDic = new Dictionary<SharePointService.SharePointServiceException.SharePointServiceErrorCode, ElravoCoreErrorCode>
        {
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.AuthorizationFailed, ElravoCoreErrorCode.E_SP_LOGIN_FAIL},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.TimeOut, ElravoCoreErrorCode.E_SP_REQUEST_FAILURE},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.NetworkUnavailable, ElravoCoreErrorCode.E_SP_REQUEST_FAILURE},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.ServerInternalError, ElravoCoreErrorCode.E_SP_SERVER_ERROR},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.ServerErrorInsufficientSpace, ElravoCoreErrorCode.E_SP_SERVER_FULL},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.UrlIsNotForSharePoint, ElravoCoreErrorCode.E_SP_INVALID_URL},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.UrlIsRequired, ElravoCoreErrorCode.E_SP_LOCATION_NOT_VALID},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.Cancelled, ElravoCoreErrorCode.E_SP_UPLOAD_CANCEL},
            {SharePointService.SharePointServiceException.SharePointServiceErrorCode.SpecifiedFolderNotExist, ElravoCoreErrorCode.E_SP_DIRECTORY_NOT_FOUND},
        };
        
        /// <summary>
        /// None, Debug and Error map one to one; every other value, including an undefined value
        /// cast to the enum, becomes INFO.
        /// </summary>
        public static LogLevelForSharePointService Convert(this SharePointService.LogLevel loglevel)
        {
            switch (loglevel)
            {
                case SharePointService.LogLevel.None:
                    return LogLevelForSharePointService.NONE;
                case SharePointService.LogLevel.Debug:
                    return LogLevelForSharePointService.DEBUG;
                case SharePointService.LogLevel.Error:
                    return LogLevelForSharePointService.ERROR;
                default:
                    return LogLevelForSharePointService.INFO;
            }
        }

        /// <summary>
        /// The mapping is many-to-one: for example, TimeOut and NetworkUnavailable both become
        /// E_SP_REQUEST_FAILURE, so the original code cannot be recovered from the result.
        /// </summary>
        public static ElravoCoreErrorCode Convert(this SharePointService.SharePointServiceException.SharePointServiceErrorCode errorCode)
        {
            try
            {
                // The indexer throws KeyNotFoundException for an unmapped code, and the catch
                // below turns that into the fallback.
                return errorCodeDic[errorCode];
            }
            catch
            {
                return ElravoCoreErrorCode.E_SP_UNDEFINED;
            }
        }
    }
}
