/*
 * Names each kind of device query. The leading members take implicit values counting from 0, and
 * the later members alias them.
 */
namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    public enum QueryParam
    {
        /// <summary>
        /// ステータス情報の取得
        /// </summary>
        GetStatus,

        /// <summary>
        /// ファームウェア情報の取得
        /// </summary>
        GetFirmwareInfo,
        /// <summary>
        /// Implicitly 2; inserting a member above the aliases would shift every later implicit
        /// value.
        /// </summary>
        GetFirmwareUpdateSetup,

        /// <summary>
        /// 積算カウンタの情報
        /// </summary>
        GetScanCount,
        GetFaxMemoryInfo,
        GetSecureFunctionLockInfo,

        /// <summary>
        /// 機器情報
        /// </summary>
        GetMachineInfo,
        GetErrorHistory,
        GetErrorHistoryDescription,
        GetErrorHistoryPageCount ,

        /// <summary>
        /// カウンタ情報の取得
        /// </summary>
        GetPageCountInfo,
        GetReplaceCountInfo,
        GetReplaceCountInfoByte,
        GetJamsCountInfo,
        GetCoverageInfo,
        GetNextCareInfo,
        GetMaintenceInfo,
        GetPaperType,
        GetPaperTypeCount,
        GetMediaType,
        GetMediaTypeCount,
        GetPageFuncType,
        GetPageFuncCount,
        GetSpecifiedScanCount,
        GetTotalPageCount,

        /// <summary>
        /// CacheParams is 25 and pairs with IDevice.QueryCacheParams.
        /// </summary>
        CacheParams,
        GetLocalizationCountry,
        MfpStatus,
        /// <summary>
        /// The last implicit value, 28; DrumLifeDetail below is defined as one past it, 29.
        /// </summary>
        VendorXmlSchemaInformation,
        // Named by Elravo.ADK (037/048) and not held above
        DeviceInformation = GetStatus,
        /// <summary>
        /// Each alias shares its target's number, so for example FirmwareInformation equals
        /// GetFirmwareInfo (1), and ToString may return either name.
        /// </summary>
        FaxMemoryinformation = GetFaxMemoryInfo,
        FirmwareInformation = GetFirmwareInfo,
        FirmwareUpdateSetup = GetFirmwareUpdateSetup,
        LocalizationCountry = GetLocalizationCountry,
        ReplaceCount = GetReplaceCountInfo,
        SecureFunctionLockInformation = GetSecureFunctionLockInfo,
        /// <summary>
        /// Equals GetTotalPageCount, 24.
        /// </summary>
        TotalPageinformation = GetTotalPageCount,
        // Named by the notifier (019)
        DrumLifeDetail = VendorXmlSchemaInformation + 1,

    }
}
