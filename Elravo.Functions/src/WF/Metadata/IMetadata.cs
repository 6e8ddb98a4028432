using System;
using System.Collections.Generic;

namespace Elravo.Functions.WF.Metadata
{
    /// <summary>
    /// This enumeration defines all supported key values.
    /// <para>
    /// Must not use BasicSetting currently.
    /// </para>
    /// </summary>
    [Flags]
    public enum MetadataKey
    {
        /// <summary>
        /// Values are implicit and sequential from 0, so CacheDirectory is 0 and each later key is
        /// one more than the one before. Inserting a key in the middle shifts every value after it,
        /// so add new keys at the end.
        /// </summary>
        CacheDirectory = 0,
        WorkFlowName,
        IndexSetting,
        IndexUsedImageInfoList,
        PushScanInfo,
        FilePathList,
        ScanDetail,
        WarningsOnJob, //実行時ユーザーの稼働時間設定エラー追加
        UpdatedRefreshToken,
        UpdatedAccessToken,
        UpdatedDisplayName,
        WaitForConfirmOnJob, //画面確認時の処理のために追加
        IndexFileList,
        EmailPreviewInfo, //USCANWARE-3237
        UpdatedLoginUrl,  //[CN-2145]
        EmailServerSettingInfo,
        StartCount,
        MultiPageFile, //Pdfとそれ以外を選択してメール送信しているときのログ。
        CcCounter,
        CloudLogInAccessToken = UpdatedAccessToken,
        CloudLogInLoginURL = UpdatedLoginUrl,
        CloudLogInRefreshToken = UpdatedRefreshToken,
        CloudLogInUserInfo = UpdatedDisplayName,
        ConfirmType = WaitForConfirmOnJob,
        Value = WarningsOnJob,
    }

    /// <summary>
    /// Interface of object that achieve meta data
    /// <para>
    /// The common object retained until transmit it from a front to an executor of Workflow and Jobflow.
    /// </para>
    /// <para>
    /// Movement image
    /// |- front |-Create meta data object                                     |
    /// |- client|-Add or delete or reference / update Workflow / Jobflow base |
    /// |- Host  |-Change Workflow / Jobflow completely non-corresponding       |
    /// </para>
    /// </summary>
    public interface IMetadata
    {
        /// <summary>
        /// <para>Get date and time created by instance </para>
        /// </summary>
        DateTime DateTime { get; }

        /// <summary>
        ///Get keys
        /// </summary>
        /// <returns></returns>
        List<MetadataKey> GetKeys();

        /// <summary>
        /// Add the however a key not added
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        void Add(MetadataKey key, String value);

        /// <summary>
        /// Update added key or add key not added
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        void Update(MetadataKey key, String value);

        /// <summary>
        /// Confirm no matter be added the key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        bool ContainsKey(MetadataKey key);

        /// <summary>
        /// Get a value corresponding to key return null if key is not added
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        String GetValue(MetadataKey key);

        /// <summary>
        /// Delete the however a key not added
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        bool Remove(MetadataKey key);
    }
}
