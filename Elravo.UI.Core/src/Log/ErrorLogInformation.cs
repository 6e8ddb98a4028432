/*
 * Turns internal ElravoCoreErrorCode values into string error identifiers and, when an identifier
 * applies, hands a log record built from it to an asynchronous log writer. A single private static
 * table holds the mapping, and UploadErrorLogIfNeeded is its only reader. Each call must pass
 * three checks in turn: the device capability is not null, the code has an entry in the table, and
 * that entry's identifier is not empty. If any check fails, the call returns quietly and nothing
 * is written. When all three pass, the record is built on the caller's thread and the write is
 * started on the thread pool, so the caller never waits for it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;

namespace Elravo.UI.Core.Log
{
    /// <summary>
    /// The class has no instance state, and the table below is its only field. The table is built
    /// once, when the type is first used, so every call in the process sees the same mapping and
    /// callers need no setup or teardown before calling UploadErrorLogIfNeeded.
    /// </summary>
    public static class ErrorLogInformation
    {
        /// <summary>
        /// The keys are enum values and the values are identifiers passed through unchanged. The
        /// collection initializer calls Add for each pair, so a key listed twice throws
        /// ArgumentException during static initialization, and every later use of the class then
        /// fails with TypeInitializationException. Values need not be unique: Fs_FileSizeInvalid
        /// and Pfs_FileSizeInvalid both map to BS0202-00000007, and several other pairs share an
        /// identifier. An identifier therefore cannot be traced back to a single code. The order of
        /// entries carries no meaning, because lookups go by key only.
        /// </summary>
        private static readonly Dictionary<ElravoCoreErrorCode, string> DeviceErrorToJalveVikError = new Dictionary<ElravoCoreErrorCode, string>
        {
            { ElravoCoreErrorCode.ElravoCore_Mml_Coordinate, "BS0600-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Mml_GetIpAddressFail, "BS0602-00000004" },
            { ElravoCoreErrorCode.ElravoCore_Mml_InternalDisk_Full, "BS0602-000000C9" },
            { ElravoCoreErrorCode.ElravoCore_Mml_NetworkDisconnect_Ethernet, "BS0602-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Mml_NetworkDisconnect_Wifi, "BS0600-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Mml_NetworkInvalidIpAddress, "BS0603-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Mml_NetworkSwitchingCompleteTimeout_Ethernet, "BS0602-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Mml_NetworkSwitchingCompleteTimeout_Wifi, "BS0602-00000009" },
            { ElravoCoreErrorCode.ElravoCore_Mml_NetworkSwitchingStartFail_Ethernet, "BS0602-00000002" },
            { ElravoCoreErrorCode.ElravoCore_Mml_NetworkSwitchingStartFail_Wifi, "BS0602-00000003" },
            { ElravoCoreErrorCode.ElravoCore_Mml_NetworkSwitching_Busy, "BS0602-000000CF" },
            { ElravoCoreErrorCode.ElravoCore_Mml_NoConnectionToNetwork, "BS0602-000000CA" },
            { ElravoCoreErrorCode.ElravoCore_Mml_NotSendMdmStatusFromMnc, "BS0602-00000005" },
            { ElravoCoreErrorCode.ElravoCore_Mml_SkipNetworkChange_Ethernet, "BS0602-000000CD" },
            { ElravoCoreErrorCode.ElravoCore_Mml_SwitchToLte_Timeout, "BS0602-0000000A" },
            { ElravoCoreErrorCode.ElravoCore_Mml_SwitchingNetworkStatus_Busy, "BS0622-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Mml_SwitchingStartFail_Dongle, "BS0602-0000000B" },
            { ElravoCoreErrorCode.ElravoCore_Mml_SwitchingStatus_Busy, "BS0602-0000000C" },
            { ElravoCoreErrorCode.ElravoCore_Mml_ScreenshotFail, "BS0602-00000006" },
            { ElravoCoreErrorCode.ElravoCore_Mml_ScreenshotCompleteTimeout, "BS0602-00000007" },
            { ElravoCoreErrorCode.ElravoCore_Mml_Screenshot_Busy, "BS0602-00000008" },
            { ElravoCoreErrorCode.ElravoCore_Mml_TimeoutMdmStatusFromMnc, "BS0602-000000C8" },
            { ElravoCoreErrorCode.ElravoCore_Mml_DeviceOperating, "BS0601-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Mml_DevStatusCookieError, "BS0602-000000D1" },
            { ElravoCoreErrorCode.ElravoCore_Mml_FileListReturnNull, "BS0602-000000CB" },
            { ElravoCoreErrorCode.ElravoCore_Mml_FileLoadCompleteTimeout, "BS0602-0000000D" },
            { ElravoCoreErrorCode.ElravoCore_Mml_FileLoadStartFail, "BS0602-0000000F" },
            { ElravoCoreErrorCode.ElravoCore_Mml_FileLoading_Busy, "BS0602-0000000E" },
            { ElravoCoreErrorCode.ElravoCore_Mml_FileSendAlreadyStarted, "BS0602-00000010" },
            { ElravoCoreErrorCode.ElravoCore_Mml_GalleryFileListChanged, "BS0602-000000CC" },
            { ElravoCoreErrorCode.ElravoCore_Mml_GetHistoryFileInfoFail, "BS0602-00000011" },
            { ElravoCoreErrorCode.ElravoCore_Mml_HistoryFileUploadAlreadyStarted, "BS0602-00000012" },
            { ElravoCoreErrorCode.ElravoCore_Mml_HistoryFileUploadCompleteTimeout, "BS0602-00000013" },
            { ElravoCoreErrorCode.ElravoCore_Mml_HistoryFileUploadStartFail, "BS0602-00000014" },
            { ElravoCoreErrorCode.ElravoCore_Mml_HistoryFileUploading_Busy, "BS0602-00000015" },
            { ElravoCoreErrorCode.ElravoCore_Mml_InvalidParameter, "BS0602-00000016" },
            { ElravoCoreErrorCode.ElravoCore_Mml_InvalidScreenshotPath, "BS0602-00000017" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MdmAuthIdAuthFail, "BS0602-00000018" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MdmAuthIdAuthFail_AuthInfoNone, "BS0602-00000019" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MdmAuthIdAuthFail_DigestError, "BS0602-0000001A" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MdmAuthIdAuthFail_NonceError, "BS0602-0000001B" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MdmAuthIdAuthFail_SessionError, "BS0602-000000D7" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MdmAuthIdAuthFail_StatusError, "BS0602-0000001C" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MdmAuthIdAuthFail_UserNameError, "BS0602-0000001D" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MdmSessionInfoIsNull, "BS0602-000000D8" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MirroringAlreadyStarted, "BS0602-000000D9" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MirroringEndFail, "BS0602-0000001E" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MirroringInit_Busy, "BS0602-0000001F" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MirroringSendingAudio_Busy, "BS0602-00000020" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MirroringSessionId_Busy, "BS0602-00000021" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MirroringStartFail, "BS0602-000000D5" },
            { ElravoCoreErrorCode.ElravoCore_Mml_MirroringType_Busy, "BS0602-00000022" },
            { ElravoCoreErrorCode.ElravoCore_Mml_NetworkRequestFail, "BS0602-00000023" },
            { ElravoCoreErrorCode.ElravoCore_Mml_NetworkRequestFail_AuthFailed, "BS0602-00000024" },
            { ElravoCoreErrorCode.ElravoCore_Mml_NetworkRequestFail_ChangeSession, "BS0602-00000025" },
            { ElravoCoreErrorCode.ElravoCore_Fs_DiskFull, "BS0202-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Fs_InitFail, "BS0200-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Fs_LoadFail, "BS0200-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Fs_InvalidFormat, "BS0203-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Fs_AccessDenied, "BS0201-00000006" },
            { ElravoCoreErrorCode.ElravoCore_Fs_CopyFail, "BS0202-00000003" },
            { ElravoCoreErrorCode.ElravoCore_Fs_DeleteFail, "BS0202-00000002" },
            { ElravoCoreErrorCode.ElravoCore_Fs_CreateDirectoryFail, "BS0202-00000004" },
            { ElravoCoreErrorCode.ElravoCore_Fs_BlockHashCheckFail, "BS0202-00000005" },
            { ElravoCoreErrorCode.ElravoCore_Fs_DecodingBinaryInvalid, "BS0202-00000006" },
            { ElravoCoreErrorCode.ElravoCore_Fs_FileSizeInvalid, "BS0202-00000007" },
            { ElravoCoreErrorCode.ElravoCore_Fs_MoveFail, "BS0202-00000008" },
            { ElravoCoreErrorCode.ElravoCore_Fs_InvalidPath, "BS0201-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Fs_RenameFail, "BS0202-00000009" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_AppRunningStatusError, "BS0803-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_AhnCloseSuccessTimeout, "BS0802-00000007" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_AhnOpenSuccessTimeout, "BS0802-00000002" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_CloseAppBlockFailNotCloseStatus, "BS0802-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_CloseAppFailStatusError, "BS0802-00000003" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_CloseAppFailTimeout, "BS0802-00000004" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_CloseAppSuccessTimeout, "BS0802-00000006" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_ControlDependsIsInvalid, "BS0802-00000009" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_FileDownloadSuccessTimeout, "BS0802-00000010" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_FileUploadSuccessTimeout, "BS0802-00000011" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_FileUploadFail, "BS0802-00000012" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_NeedInstallDriver, "BS0802-00000013" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_OpenAppFailStatusError, "BS0802-00000014" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_OpenAppFailTimeout, "BS0802-00000015" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_OpenAppSuccessTimeout, "BS0802-00000016" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_PathIsEmptyWhenScreeshot, "BS0802-00000017" },
            { ElravoCoreErrorCode.ElravoCore_Mcm_ResizeBlockFailSizeOver, "BS0802-00000018" },
            { ElravoCoreErrorCode.None, "" },
            { ElravoCoreErrorCode.ElravoCore_Rest_BadRequest, "BS1600-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Rest_DecodingSemanticFail, "BS1602-00000002" },
            { ElravoCoreErrorCode.ElravoCore_Rest_DecodingSyntaxFail, "BS1602-00000009" },
            { ElravoCoreErrorCode.ElravoCore_Rest_DoneDownloadFail, "BS1602-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Rest_DoneUploadLogNotRunning, "BS1602-00000003" },
            { ElravoCoreErrorCode.ElravoCore_Rest_DoneUploadProcessError, "BS1602-00000007" },
            { ElravoCoreErrorCode.ElravoCore_Rest_EncodingFail, "BS1602-00000008" },
            { ElravoCoreErrorCode.ElravoCore_Rest_FileBodyEncodingFail, "BS1602-00000009" },
            { ElravoCoreErrorCode.ElravoCore_Rest_FileBodyPutRequestBadRequest, "BS1602-0000000A" },
            { ElravoCoreErrorCode.ElravoCore_Rest_FileBodyPutRequestBadRequest_SessionExpired, "BS1602-0000000B" },
            { ElravoCoreErrorCode.ElravoCore_Rest_FileBodyPutRequestBufferflowFail, "BS1602-0000000C" },
            { ElravoCoreErrorCode.ElravoCore_Rest_FileBodyPutRequestError, "BS1602-0000000D" },
            { ElravoCoreErrorCode.ElravoCore_Rest_FileBodyPutRequestError_Cancel, "BS1602-0000000E" },
            { ElravoCoreErrorCode.ElravoCore_Rest_FileBodyPutRequestError_InvalidRange, "BS1602-0000000F" },
            { ElravoCoreErrorCode.ElravoCore_Rest_FileBodyPutRequestFail, "BS1602-00000004" },
            { ElravoCoreErrorCode.ElravoCore_Rest_FileBodyPutRequestRunningTimeout, "BS1602-00000010" },
            { ElravoCoreErrorCode.ElravoCore_Rest_FileBodyPutRequestTypeInvalid, "BS1602-00000011" },
            { ElravoCoreErrorCode.ElravoCore_Rest_GetRequestS3findIPAddDNSFail, "BS1602-00000012" },
            { ElravoCoreErrorCode.ElravoCore_Rest_GetRequestS3IpExpireFail, "BS1602-00000013" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidApplicationVersion, "BS1602-00000014" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidAppPackage, "BS1602-00000005" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidParameter, "BS1602-00000006" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidUpdateScenario, "BS1602-00000015" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidValue_Checksum, "BS1602-00000016" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidValue_Checksum_File, "BS1602-00000017" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidValue_Checksum_Md5, "BS1602-00000018" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidValue_ContentLength, "BS1602-00000019" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidValue_ContentRange, "BS1602-0000001A" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidValue_DeviceKey, "BS1602-0000001B" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidValue_DeviceKeyEncryption, "BS1602-0000001C" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidValue_DeviceKeyLength, "BS1602-0000001D" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidValue_DeviceKeyType, "BS1602-0000001E" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidValue_FileType, "BS1602-0000001F" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidValue_Token, "BS1602-00000020" },
            { ElravoCoreErrorCode.ElravoCore_Rest_InvalidValue_TokenExpired, "BS1602-00000021" },
            { ElravoCoreErrorCode.ElravoCore_Rest_MethodNotAllowed, "BS1602-00000022" },
            { ElravoCoreErrorCode.ElravoCore_Rest_NotFound, "BS1602-00000023" },
            { ElravoCoreErrorCode.ElravoCore_Rest_OtaConnectionError, "BS1602-00000024" },
            { ElravoCoreErrorCode.ElravoCore_Rest_Processing, "BS1602-00000025" },
            { ElravoCoreErrorCode.ElravoCore_Rest_ProcessingDone, "BS1602-00000026" },
            { ElravoCoreErrorCode.ElravoCore_Rest_ProcessingEnqueuedDone, "BS1602-00000027" },
            { ElravoCoreErrorCode.ElravoCore_Rest_ProcessingEnqueuedFail, "BS1602-00000028" },
            { ElravoCoreErrorCode.ElravoCore_Rest_ProcessingEnqueuing, "BS1602-00000029" },
            { ElravoCoreErrorCode.ElravoCore_Rest_ProcessingFail, "BS1602-0000002A" },
            { ElravoCoreErrorCode.ElravoCore_Rest_ProcessingMoving, "BS1602-0000002B" },
            { ElravoCoreErrorCode.ElravoCore_Rest_ProcessingReleasing, "BS1602-0000002C" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_InvalidPackageSize, "BS1702-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_NotExistFile, "BS1702-00000002" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_ProcessError, "BS1700-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_TimeoutRunning, "BS1702-00000009" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_TimeoutScanning, "BS1702-00000003" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Fail, "BS1702-00000004" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_InstallFail, "BS1702-00000005" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Stop, "BS1702-00000006" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Uninstall, "BS1702-00000005" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_UpdateInfo, "BS1702-00000006" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_TimeoutUpdateAgent_Verifying, "BS1702-00000007" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_TimeoutUploading, "BS1702-00000008" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_UpdateFailed, "BS1702-00000009" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_UpdateFailed_FilesystemFull, "BS1702-0000000A" },
            { ElravoCoreErrorCode.ElravoCore_Rest_UpdateApplicationFail_UpdateFailed_TimeoutSrocessBusy, "BS1702-0000000B" },
            { ElravoCoreErrorCode.ElravoCore_Mdm_ConnectFail, "BS1202-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Mdm_ResponseTimeout, "BS1202-00000008" },
            { ElravoCoreErrorCode.ElravoCore_Mdm_UnknownError, "BS1200-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Mdm_InitFail, "BS1200-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Mdm_InvalidParameter, "BS1202-00000006" },
            { ElravoCoreErrorCode.ElravoCore_Mdm_RequestFail, "BS1202-00000002" },
            { ElravoCoreErrorCode.ElravoCore_Mdm_HashCheckFail, "BS1202-00000005" },
            { ElravoCoreErrorCode.ElravoCore_Mdm_InvalidPath, "BS1201-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Pfs_ReadFail, "BS0D02-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Pfs_WriteFail, "BS0D02-00000002" },
            { ElravoCoreErrorCode.ElravoCore_Pfs_FileSizeInvalid, "BS0202-00000007" },
            { ElravoCoreErrorCode.ElravoCore_Pfs_DecodingBinaryInvalid, "BS0202-00000006" },
            { ElravoCoreErrorCode.ElravoCore_Pfs_PatchFail, "BS0D02-00000003" },
            { ElravoCoreErrorCode.ElravoCore_Pfs_StreamReadFail, "BS0D02-00000004" },
            { ElravoCoreErrorCode.ElravoCore_Pfs_StreamWriteFail, "BS0D02-00000007" },
            { ElravoCoreErrorCode.ElravoCore_Pfs_OpenStreamFail, "BS0D02-00000008" },
            { ElravoCoreErrorCode.ElravoCore_Pfs_FileNotFound, "BS0D02-00000009" },
            { ElravoCoreErrorCode.ElravoCore_Pfs_BlockHashCheckFail, "BS0202-00000005" },
            { ElravoCoreErrorCode.ElravoCore_Pfs_InvalidPath, "BS0201-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Pfs_EncryptedFileLoadFail, "BS0200-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Gps_LocationProviderError, "BS1800-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Gps_LocationProviderDisable, "BS1800-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Gps_DiffTimer_1_Min, "BS1802-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Gps_DiffDeviceTime_1_Min, "BS1802-00000002" },
            { ElravoCoreErrorCode.ElravoCore_Gps_DiffTimeout_10_Min, "BS1802-00000003" },
            { ElravoCoreErrorCode.ElravoCore_Gps_DiffServerTime_10_Min, "BS1802-00000005" },
            { ElravoCoreErrorCode.ElravoCore_Gps_DiffGpsgpsTime_5_Min, "BS1802-00000004" },
            { ElravoCoreErrorCode.ElravoCore_Gps_DiffGpsServerTime_1_Min, "BS1803-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Gps_DiffProviderTimer_1_Min, "BS1802-00000007" },
            { ElravoCoreErrorCode.ElravoCore_Gps_DiffDeviceProviderTime_1_Min, "BS1802-00000006" },
            { ElravoCoreErrorCode.ElravoCore_Gps_DiffProviderServerTime_10_Min, "BS1802-00000008" },
            { ElravoCoreErrorCode.ElravoCore_Gps_DiffProviderGpsTime_5_Min, "BS1802-00000009" },
            { ElravoCoreErrorCode.ElravoCore_Gps_GpsDisconnected, "BS1801-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Gps_DiffProviderGpsTime_10_Min, "BS1802-0000000A" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MDMConfig_EmptyPacketData, "BS1902-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MDMConfig_ParserFail, "BS1902-00000002" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MDMConfig_LoadFromDB, "BS0200-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MDMConfig_InitFail, "BS0200-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MDMConfig_OtaSpace, "BS1902-00000003" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MASessionSocket_ConnectFail, "BS1902-00000004" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MASessionSocket_OpenFail, "BS1902-00000006" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MA_LicenseExpired, "BS1902-00000007" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MASessionSocket_CreateFail, "BS0202-00000005" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MasterSetDone, "BS1902-00000008" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MASession_QueueFull, "BS1902-00000009" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MASession_ReceiveRequestFail, "BS0201-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MDMLic_LockedByAnotherProcess, "BS1902-0000000A" },
            { ElravoCoreErrorCode.ElravoCore_Mas_MDMLic_ParserFail, "BS1902-0000000B" },
            { ElravoCoreErrorCode.ElravoCore_Mos_SequenceIdIsEmpty, "BS1A02-00000001" },
            { ElravoCoreErrorCode.ElravoCore_OmaDM_Package_Empty, "" },
            { ElravoCoreErrorCode.ElravoCore_OmaDM_Package_ErrorNotFoundElement, "BS1A02-00000002" },
            { ElravoCoreErrorCode.ElravoCore_OmaDM_Session_Status_NOTFOUND, "BS1B02-00000005" },
            { ElravoCoreErrorCode.ElravoCore_Threading_ChildThreadRunning, "BS1C00-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Mma_AlreadyEnabled, "BS1C02-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Mma_EnableGetPortNumberFail, "BS1C02-00000005" },
            { ElravoCoreErrorCode.ElravoCore_MetaData_DesignChart, "BS1D02-00000001" },
            { ElravoCoreErrorCode.ElravoCore_MetaData_Device, "BS1D02-00000002" },
            { ElravoCoreErrorCode.ElravoCore_MetaData_Empty, "BS1D02-00000003" },
            { ElravoCoreErrorCode.ElravoCore_MetaData_NetworkChange, "BS1D02-00000004" },
            { ElravoCoreErrorCode.ElravoCore_Common_NullExceptionError, "BS1E00-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Common_NullReferenceError, "BS1E02-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Common_ArgumentNullExceptionError, "BS1E02-00000002" },
            { ElravoCoreErrorCode.ElravoCore_Common_ObjectDisposedExceptionError, "BS1E02-00000003" },
            { ElravoCoreErrorCode.ElravoCore_Common_ArgumentExceptionError, "BS1E02-00000005" },
            { ElravoCoreErrorCode.ElravoCore_MAS_Module_Restoring_Backup, "BS1F02-00000004" },
            { ElravoCoreErrorCode.ElravoCore_MAS_Module_Restoring_Main, "BS1F02-00000008" },
            { ElravoCoreErrorCode.ElravoCore_Sqlite_ExecuteSql, "BS2002-00000004" },
            { ElravoCoreErrorCode.ElravoCore_Fid_DownloadFail, "BS2102-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Report_AutoDelay, "BS2202-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Report_DROffset, "BS2202-00000005" },
            { ElravoCoreErrorCode.ElravoCore_Report_EndOfA, "BS2202-00000002" },
            { ElravoCoreErrorCode.ElravoCore_Report_EndOfW, "BS2202-00000003" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidFormatID, "BS2202-00000004" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidHMSTime, "BS2202-00000006" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidID, "BS2202-00000007" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidIDData, "BS2202-00000008" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidLength, "BS2202-00000009" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidLID, "BS2202-0000000A" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidLineNumber, "BS2202-0000000B" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidMode, "BS2202-0000000C" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidName, "BS2202-0000000D" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidOffset, "BS2202-0000000E" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidPacket, "BS2202-0000000F" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidPacketSize, "BS2202-00000010" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidParameter, "BS2202-00000011" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidPosition, "BS2202-00000012" },
            { ElravoCoreErrorCode.ElravoCore_Report_InvalidPositionID, "BS2202-00000013" },
            { ElravoCoreErrorCode.ElravoCore_Report_LIDZero, "BS2202-00000014" },
            { ElravoCoreErrorCode.ElravoCore_Report_LineProtocolPacketNull, "BS2201-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Report_OutOfRange, "BS2202-00000015" },
            { ElravoCoreErrorCode.ElravoCore_Report_UnknownError, "BS2200-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Report_STIDZero, "BS2202-00000016" },
            { ElravoCoreErrorCode.ElravoCore_Closet_CheckSum, "BS2302-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Closet_Client, "BS2302-00000002" },
            { ElravoCoreErrorCode.ElravoCore_Closet_Command, "BS2302-00000003" },
            { ElravoCoreErrorCode.ElravoCore_Closet_Connect, "BS2302-00000004" },
            { ElravoCoreErrorCode.ElravoCore_Closet_DeviceInfo, "BS2302-00000005" },
            { ElravoCoreErrorCode.ElravoCore_Closet_ErrorCloseRequest, "BS2302-00000006" },
            { ElravoCoreErrorCode.ElravoCore_Closet_Init, "BS2302-00000007" },
            { ElravoCoreErrorCode.ElravoCore_Closet_InvalidFrame, "BS2302-00000008" },
            { ElravoCoreErrorCode.ElravoCore_Closet_InvalidUrl, "BS2302-00000009" },
            { ElravoCoreErrorCode.ElravoCore_Closet_JsonParsing, "BS2302-0000000A" },
            { ElravoCoreErrorCode.ElravoCore_Closet_NetworkRouting, "BS2302-0000000B" },
            { ElravoCoreErrorCode.ElravoCore_Closet_OpenDate, "BS2302-0000000C" },
            { ElravoCoreErrorCode.ElravoCore_Closet_OpenFail, "BS2302-0000000D" },
            { ElravoCoreErrorCode.ElravoCore_Closet_Request, "BS2302-0000000E" },
            { ElravoCoreErrorCode.ElravoCore_Closet_ResetFail, "BS2302-0000000F" },
            { ElravoCoreErrorCode.ElravoCore_Closet_Response, "BS2302-00000010" },
            { ElravoCoreErrorCode.ElravoCore_Closet_Server, "BS2302-00000011" },
            { ElravoCoreErrorCode.ElravoCore_Closet_UnknownError, "BS2302-00000012" },
            { ElravoCoreErrorCode.ElravoCore_Closet_ModelName, "BS2301-00000000" },
            { ElravoCoreErrorCode.ElravoCore_Closet_AbortStatus, "BS2302-00000013" },
            { ElravoCoreErrorCode.ElravoCore_Sow_InvalidUrl, "BS2300-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Sow_Checksum, "BS2302-00000014" },
            { ElravoCoreErrorCode.ElravoCore_Sow_StorageError, "BS2302-00000015" },
            { ElravoCoreErrorCode.ElravoCore_Sow_NetworkRoute_UnsupportFormat, "BS2402-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Sow_Download_STAY, "BS2402-00000002" },
            { ElravoCoreErrorCode.ElravoCore_Sow_InvalidDeliveryData, "BS2402-00000003" },
            { ElravoCoreErrorCode.ElravoCore_FileCommand_Error, "BS2402-00000004" },
            { ElravoCoreErrorCode.ElravoCore_FileCommand_Invalid_FileSize, "BS2402-00000005" },
            { ElravoCoreErrorCode.ElravoCore_FileCommand_OtaServer_Error, "BS2402-00000006" },
            { ElravoCoreErrorCode.ElravoCore_FileCommand_Status_Error, "BS2502-00000001" },
            { ElravoCoreErrorCode.ElravoCore_QOS_InvalidApi, "BS2502-00000002" },
            { ElravoCoreErrorCode.ElravoCore_QOS_MappingDevieTime, "BS2502-00000003" },
            { ElravoCoreErrorCode.ElravoCore_QOS_Pending, "BS2502-00000004" },
            { ElravoCoreErrorCode.ElravoCore_QOS_Request_BadRequest, "BS2502-00000005" },
            { ElravoCoreErrorCode.ElravoCore_QOS_Request_unknownError, "BS2502-00000006" },
            { ElravoCoreErrorCode.ElravoCore_QOS_Request_NetWorkError, "BS2502-00000007" },
            { ElravoCoreErrorCode.ElravoCore_QOS_ResponseData_AndroidModel_Null, "BS2502-00000008" },
            { ElravoCoreErrorCode.ElravoCore_QOS_ResponseData_AreaStatus_Not, "BS2502-00000009" },
            { ElravoCoreErrorCode.ElravoCore_QOS_ResponseData_DefaultBoard_Null, "BS2502-0000000A" },
            { ElravoCoreErrorCode.ElravoCore_QOS_ResponseData_ElapsTime_Not, "BS2502-0000000B" },
            { ElravoCoreErrorCode.ElravoCore_QOS_ResponseData_Etc_DataFail, "BS2502-0000000C" },
            { ElravoCoreErrorCode.ElravoCore_QOS_ResponseData_Main_DataFail, "BS2502-0000000D" },
            { ElravoCoreErrorCode.ElravoCore_QOS_ResponseData_Null, "BS2502-0000000E" },
            { ElravoCoreErrorCode.ElravoCore_QOS_ResponseData_Null_ETC_Null, "BS2502-0000000F" },
            { ElravoCoreErrorCode.ElravoCore_QOS_Request_Timeout, "BS2502-00000010" },
            { ElravoCoreErrorCode.ElravoCore_QOS_UnknownError, "BS2502-00000006" },
            { ElravoCoreErrorCode.ElravoCore_QOS_Request_CacheControl_preCheckInvalid, "BS2502-00000011" },
            { ElravoCoreErrorCode.ElravoCore_QOS_CannotStart, "BS2502-00000013" },
            { ElravoCoreErrorCode.ElravoCore_QOS_Request_SameRequest, "BS2502-00000014" },
            { ElravoCoreErrorCode.ElravoCore_EventHistory_FileLoadFail, "BS2602-00000005" },
            { ElravoCoreErrorCode.ElravoCore_Analysis_ErrorLog, "BS2600-00000001" },
            { ElravoCoreErrorCode.ElravoCore_DataStraming_InvalidExceptionCode, "BS2603-00000001" },
            { ElravoCoreErrorCode.ElravoCore_Analysis_InvalidExceptionCode, "BS2602-00000001" },
            { ElravoCoreErrorCode.ElravoCore_EventCoupon_NullReferenceException, "BS2602-00000002" },
            { ElravoCoreErrorCode.ElravoCore_EventCoupon_LogicError_InvalidCLKLID, "BS2602-00000003" },
            { ElravoCoreErrorCode.ElravoCore_EventCoupon_InvalidFileInfo, "BS2602-00000004" },
            { ElravoCoreErrorCode.ElravoCore_EventCoupon_InvalidCLKLID, "BS2602-00000005" },
            { ElravoCoreErrorCode.ElravoCore_BarcodeAnalyzer_NotValidBinary, "BS2702-00000001" },
        };

        /// <summary>
        /// The method returns nothing and throws nothing for a skipped code, so the caller cannot
        /// tell whether a record was queued. For example, Fs_DiskFull with a non-null capability
        /// finds BS0202-00000001, a record is built and a write is started. None finds "" and stops
        /// at the empty check. A code absent from the table stops at the lookup. The same code
        /// reported twice is written twice, because nothing here remembers earlier calls.
        /// </summary>
        public static void UploadErrorLogIfNeeded(DeviceInfoCapability capability, ElravoCoreErrorCode errorCode)
        {
            // The capability check comes first, so a null capability drops even codes that have a
            // table entry. It also means the table lookup and the record builder are never reached
            // with a null capability.
            if (capability == null)
            {
                // Returning here rather than throwing means a caller on an error path gets no new
                // exception from this method when no capability is at hand, and no trace of the
                // skipped code is kept anywhere.
                return;
            }

            // An error code with no entry in the table is dropped without any record, so a newly
            // added ElravoCoreErrorCode is never reported until it is given an entry here.
            // TryGetValue also leaves value null on a miss, which is why the lookup result is
            // tested before the string is used.
            if (!DeviceErrorToJalveVikError.TryGetValue(errorCode, out string value))
            {
                // The key is the enum value itself. So a value cast from an integer that names no
                // ElravoCoreErrorCode member also ends here, the same way as a defined member that
                // was left out of the table.
                return;
            }

            // An empty identifier in the table means "known, but never report". None and
            // ElravoCore_OmaDM_Package_Empty are mapped to "" for exactly this reason. To
            // silence a code without deleting its entry, set its value to "" rather than removing
            // the line, so the table still lists every code that was considered.
            if (string.IsNullOrEmpty(value))
            {
                // Both None and ElravoCore_OmaDM_Package_Empty reach this point with "" and
                // return. IsNullOrEmpty also treats a null value as silent. A whitespace-only
                // value is neither null nor empty, so it would go on to the record builder as it
                // is.
                return;
            }

            // The record is built synchronously on the caller's thread before any task starts, so
            // an exception thrown while building it reaches the caller directly, unlike one thrown
            // by the later write. The builder receives the same capability that passed the null
            // check and the table value, for example BS0202-00000001 for Fs_DiskFull. The lambda
            // below captures this local, so the task writes exactly this record even after the
            // method has returned.
            var log = JalveVikUtil.CreateErrorDictionary(capability, value);
            // Task.Run queues the lambda on the thread pool, and the Task it returns is discarded.
            // The method therefore returns before the write finishes, and the caller can neither
            // await it nor catch what it throws. Two calls in a row start two independent tasks,
            // so their records may reach the log in either order.
            Task.Run(async () =>
            {
                // The await inside the lambda frees the pool thread while the write is pending. An
                // exception from LogWriteAsync is stored in the discarded Task and is not rethrown
                // anywhere in this class.
                await LogOutput.LogWriteAsync(log);
            });
        }
    }
}
