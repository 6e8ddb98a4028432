/*
 * Wraps one device's scan provider behind a readiness gate. WaitForReadyAsync must succeed first:
 * it asks the device for its scan capability through a new provider, then keeps both and marks the
 * device ready. Until then, Execute, CheckDocument and Cancel do not touch the provider and
 * instead return an error, busy or not-reached result. Execute makes sure the cache directory
 * exists and builds provider parameters, including a file transfer setting into that directory and
 * decrypted login credentials. It then forwards the caller's callbacks, dropping those the scan
 * settings do not enable.
 */
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.Libraries.Common.Device;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// 読み取り機能。
    /// </summary>
    public class ScanFunction : DeviceContextFunctionBase
    {
        /// <summary>
        /// Subdirectory name handed to the base constructor, which combines it with the cache
        /// directory path.
        /// </summary>
        private const string cCacheDirectoryName = "Scan";

        /// <summary>
        /// Null until WaitForReadyAsync succeeds, and replaced with a new instance on every later
        /// successful call.
        /// </summary>
        private ScanProvider provider;
        private UIScanSettingManageService uiScanSettingManageService;
        /// <summary>
        /// Set true only when a capability has been fetched; nothing shown resets it, so once ready
        /// the instance stays ready.
        /// </summary>
        private bool isDeviceReady;

        /// <summary>
        /// 読み取り機能能力を取得する。
        /// </summary>
        public ScanCapability ScanCapability { get; private set; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="deviceInfo">デバイス情報能力。</param>
        /// <param name="cacheDirPath">キャッシュディレクトリのパス。</param>
        /// <param name="capability">読み取り機能能力。</param>
        public ScanFunction( DeviceInfoCapability deviceInfo, string cacheDirPath, ScanCapability capability = null )
            : base( deviceInfo, cacheDirPath, ScanFunction.cCacheDirectoryName )
        {
            // The capability may be null here; it is then filled in by WaitForReadyAsync.
            this.uiScanSettingManageService = new UIScanSettingManageService();
            this.ScanCapability = capability;
        }

        /// <summary>
        /// 読み取りを実行する。
        /// </summary>
        /// <param name="scanParam">読み取りパラメータ。</param>
        /// <param name="statusCallback">状態通知コールバック。</param>
        /// <param name="resultCallback">結果通知コールバック。</param>
        /// <param name="waitTimeCallback">待機情報通知コールバック。</param>
        /// <returns>読み取り機能実行の結果を非同期的に返す</returns>
        public async Task<ScanResult> Execute( ScanParam scanParam, Action<BaseFuncStatus> statusCallback, Action<ScanCallbackResult> resultCallback, Action<ushort> waitTimeCallback, int scannedCount, Action<ScanCallbackPageProgress> progressCallback = null, Func<int, bool, List<int>, bool> twoinoneCallback = null, Func<List<int>, bool> continuousScanCallback = null, bool shouldUseBarcode = false)
        {
            // Fails fast before any directory or provider work when WaitForReadyAsync has not
            // succeeded, since provider would still be null.
            if ( !this.isDeviceReady )
            {
                return new ScanResult(BaseFuncState.Error, null, new ElravoErrorInfo(ElravoCoreErrorCode.ERROR_SCAN_DEVICE_NOT_REACHED));
            }

            // The file transfer setting built below saves into this directory, so it has to exist
            // before scanning starts.
            await CreateCacheDirIfNeeded( this.cacheDirPath );

            var providerParam = ScanFunction.CreateScanProviderParam( scanParam, scannedCount, this.cacheDirPath, shouldUseBarcode );

            // Keeps the two-in-one callback only when that advanced setting is on, so the provider
            // cannot call it for an ordinary scan.
            if (!scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag)
            {
                twoinoneCallback = null;
            }
            // The continuous-scan callback survives only for continuous scanning with manual
            // resume timing; for example, ContinuousScanFlag true with
            // ContinuousScanResumeTimingIsAuto true still yields null.
            if (!scanParam.ScanAdvancedSettings.ContinuousScanFlag || scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto)
            {
                continuousScanCallback = null;
            }
            // ConfigureAwait(false) lets the continuation run off the caller's synchronization
            // context, so callbacks that touch UI may need to marshal themselves.
            return await this.provider.Scan( providerParam, this.ScanCapability, statusCallback, resultCallback, progressCallback, waitTimeCallback, twoinoneCallback, continuousScanCallback, false ).ConfigureAwait( false );
        }

        /// <summary>
        /// 原稿の挿入状態を問い合わせる。
        /// </summary>
        /// <param name="paperSource">原稿の給紙状態</param>
        /// <returns>原稿の状態</returns>
        public async Task<ScanProvider.ScanAdfState> CheckDocument( ScanPaperSource paperSource )
        {
            // Before readiness the document state is reported as busy rather than as an error.
            if ( !this.isDeviceReady )
            {
                return ScanProvider.ScanAdfState.ScanAdfStateBusy;
            }

            return await this.provider.CheckDocumentExistence( paperSource ).ConfigureAwait( false );
        }

        /// <summary>
        /// 割り当てリソースが動作可能な状態になるまで待つ。
        /// </summary>
        /// <returns>処理結果。</returns>
        public async Task<FuncitonResult> WaitForReadyAsync()
        {
            // When the device is already ready, the device is not queried again: a new provider is
            // built from the stored capability and replaces the old one.
            if ( this.isDeviceReady )
            {
                this.provider = new ScanProvider( this.deviceInfo, this.ScanCapability );
                return new FuncitonResult( new ElravoErrorInfo( ElravoCoreErrorCode.ERROR_SCAN_SUCCESS ) );
            }

            // First-time path: probe the device for its capability through a freshly created
            // provider.
            Tuple<ScanCapability, ScanProvider> tuple = await GetScanCapability( this.deviceInfo ).ConfigureAwait( false );
            // A null capability means the query failed; readiness stays false, so a later call
            // retries the whole probe.
            if ( tuple.Item1 != null )
            {
                this.ScanCapability = tuple.Item1;
                this.provider = tuple.Item2;
                this.isDeviceReady = true;
                return new FuncitonResult( new ElravoErrorInfo( ElravoCoreErrorCode.ERROR_SCAN_SUCCESS ) );
            }
            else
            {
                // The error comes from the provider that made the failed query, which is discarded
                // afterwards.
                return new FuncitonResult( tuple.Item2.LastErrorInfo );
            }
        }

        /// <summary>
        /// 読み取り処理をキャンセルする。
        /// </summary>
        /// <returns>キャンセル結果。</returns>
        public CancelResult Cancel()
        {
            // Cancellation is attempted only on a ready device, where provider is guaranteed to be
            // set.
            if ( this.isDeviceReady )
            {
                bool result = this.provider.Cancel( false );
                if ( result )
                {
                    return new CancelResult( true, null );
                }
                // On refusal, the provider's most recent error explains why cancellation did not
                // happen.
                return new CancelResult( false, this.provider.GetLastErrorInfo() );
            }

            return new CancelResult( false, new ElravoErrorInfo( ElravoCoreErrorCode.ERROR_SCAN_DEVICE_NOT_REACHED ) );
        }


        /// <summary>
        /// 読み取り実行用パラメータを生成する。
        /// </summary>
        /// <param name="scanParam">読み取りパラメータ。</param>
        /// <param name="scannedCount">読み取り済み原稿枚数。</param>
        /// <param name="cacheDir">キャッシュディレクトリのパス。</param>
        /// <returns>読み取り実行用パラメータ。</returns>
        internal static ScanProviderParam CreateScanProviderParam( ScanParam scanParam, int scannedCount, string cacheDir, bool shouldUseBarcode = false )
        {
            // Both inputs are validated up front because the builder and the file transfer setting
            // rely on them.
            if ( scanParam == null )
            {
                throw new ArgumentNullException( $"'{nameof( scanParam )}' must not be null." );
            }
            if ( cacheDir == null )
            {
                throw new ArgumentNullException( "'cacheDirPath' must not be null." );
            }

            // ファイル転送設定
            ScanFileTransferSetting fileTransferSetting = CreateFileTransferSetting( "tmp", cacheDir );

            ScanProviderParam.Builder builder = ScanProviderParam.CreateBuilder();
            // 読み取りパラメータ
            builder.SetScanParam( scanParam );
            // キャッシュディレクトリのパス
            builder.SetCacheDir( cacheDir );
            // ファイル転送アプリケーション設定
            builder.SetFileTransferSetting( fileTransferSetting );
            // 同時読み取り原稿枚数
            builder.SetScannedCount( scannedCount );

            // ユーザー設定からログイン情報を取得してパラメータにセットする
            Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo tempInfo = ApplicationService.Instance?.DeviceManager?.CurrentDevice?.TemporaryUserAuthenticationInfo;
            // Each null-conditional chain yields null when there is no application service, device
            // manager or current device. Temporary credentials take precedence over stored ones,
            // and when both are null no credentials are set.
            Elravo.Common.Descriptor.Application.UserAuthenticationInfo userInfo = ApplicationService.Instance?.DeviceManager?.CurrentDevice?.UserAuthenticationInfo;
            // The service is resolved even when no credentials are present; it only turns the
            // stored encrypted password bytes back into a plain password.
            var encryptionService = Elravo.Common.DI.RDI.Resolve<Libraries.Common.Util.IEncryptionService>();
            if (tempInfo != null)
            {
                builder.SetDecryptedUserAuthenticationInfo(
                    Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo.CreateBuilder()
                    .SetUserName(tempInfo.UserName)
                    .SetPassword(encryptionService.Decrypt(tempInfo.Password.ToByteArray()))
                    .Build()
                    );
            }
            else if (userInfo != null)
            {
                builder.SetDecryptedUserAuthenticationInfo(
                    Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo.CreateBuilder()
                    .SetUserName(userInfo.UserName)
                    .SetPassword(encryptionService.Decrypt(userInfo.Password.ToByteArray()))
                    .Build()
                    );
            }

            // The barcode flag is passed through unchanged; it defaults to false.
            builder.SetShouldUseBarcode( shouldUseBarcode );

            return builder.Build();
        }

        /// <summary>
        /// ファイル転送設定を生成する。
        /// </summary>
        /// <param name="baseFileName">ファイルのベース名。</param>
        /// <param name="saveDirectory">保存先のディレクトリ。</param>
        private static ScanFileTransferSetting CreateFileTransferSetting( string baseFileName, string saveDirectory )
        {
            // This only packages the base name and folder; it does not create or check the folder.
            ScanFileTransferSetting.Builder builder = ScanFileTransferSetting.CreateBuilder();
            // ファイルのベース名。
            builder.SetBaseFileName( baseFileName );
            // 保存先のディレクトリのパス。
            builder.SetSaveFolder( saveDirectory );

            return builder.Build();
        }

        /// <summary>
        /// 読み取り機能能力（ビューモデル）を取得する。
        /// </summary>
        /// <returns>読み取り機能能力（ビューモデル）。</returns>
        public UIScanCapability GetUIScanCapability()
        {
            // Before WaitForReadyAsync succeeds, ScanCapability may still be null, and that null
            // is passed on to the conversion.
            return UIScanCapability.CreateUIScanCapability( this.ScanCapability );
        }

        /// <summary>
        /// 読み取り機能の能力情報を取得する。
        /// </summary>
        /// <param name="devInfo">デバイス情報能力。</param>
        /// <returns>読み取り機能能力とプロバイダが入ったタプル。読み取り機能能力を取得できなかった場合、読み取り機能能力はnull。</returns>
        public static async Task<Tuple<ScanCapability, ScanProvider>> GetScanCapability( DeviceInfoCapability devInfo )
        {
            // Only devInfo is validated; it must be non-null.
            if ( devInfo == null )
            {
                throw new ArgumentNullException( $"{nameof( devInfo )} must not be null." );
            }

            // The capability is unknown at this point, so the provider starts without one.
            ScanProvider provider = new ScanProvider( devInfo, null );

            // The tuple is returned even when the capability is null, so the caller can read the
            // failure from the provider's last error.
            ScanCapability capability = await provider.GetScanCapability().ConfigureAwait( false );

            return new Tuple<ScanCapability, ScanProvider>( capability, provider );
        }
    }
}
