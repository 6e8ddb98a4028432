/*
 * Wraps the BOC device operations of the resolved IADKBoc service for one device: pin
 * registration, support and status queries, and reading and writing the BOC log setting. The
 * constructor stores the device info and resolves the service, and every later call passes that
 * same device info on to the service. Register, support and status calls run on the thread pool
 * and return the service's result unchanged, but a non-success result is also turned into an error
 * code and stored as the last error. The log-setting methods do not store errors; they catch
 * exceptions, write them to the log and return false values instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;

namespace Elravo.Functions.Device
{
    /// <summary>
    /// BOCに関するプロバイダークラス
    /// </summary>
    public class BocProvider : ErrorBase
    {
        /// <summary>
        /// デバイス情報プロパティ
        /// </summary>
        private DeviceInfoCapability devInfo = null;

        /// <summary>
        /// BOCADKのprovider
        /// </summary>
        private IADKBoc adkBoc = null;

        /// <summary>
        /// BocProviderのコンストラクタです。
        /// </summary>
        /// <param name="devInfo">デバイス情報</param>
        public BocProvider(DeviceInfoCapability devInfo)
        {
            this.devInfo = devInfo;

            try
            {
                // A null devInfo throws here and is caught below, so the constructor never throws;
                // the failure is kept as the last error, and adkBoc stays null because the resolve
                // step is skipped.
                this.devInfo = devInfo ?? throw new ArgumentNullException(nameof(devInfo) + " was null");

                this.adkBoc = RDI.Resolve<IADKBoc>();
            }
            catch (Exception ex)
            {
                // Exceptions are converted using this provider's FunctionCode, so errors recorded
                // during construction are tagged as BocProvider errors.
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, this.FunctionCode));
            }
        }

        /// <summary>
        /// 機能コードを取得する。
        /// </summary>
        protected override FunctionCode FunctionCode
        {
            get { return FunctionCode.FunctionBocProvider; }
        }

        /// <summary>
        /// 利用できるか調べる
        /// </summary>
        /// <returns>使用できる - true, 使用できない - false</returns>
        public bool IsUsable()
        {
            //P7Xiでは AvailableCount == 0にした場合、何もしないと使えなくなる
            //そのため登録されているピンコードが取れなく見えるがそうではなくて一回も登録してない状態を使えないと表現しているだけ
            //それに合わせて、全体的にここも登録されているピンコードの数は見ないことにした（PKG数枠は意味ないため）
            //つまりいきなりGetの処理をコールしてエラーのときに考えるようにするようにした
            return devInfo.ConnectionInfo.Interface == ConnectionType.IPV4_NETWORK;
        }

        /// <summary>
        /// ピンコードを登録する
        /// </summary>
        /// <param name="pin">ピンコード</param>
        /// <returns>結果</returns>
        public Task<BocResult> RegisterBoc(byte[] pin)
        {
            // The service call blocks, so it runs on a pool thread and the caller awaits the task.
            return Task.Run(() =>
            {
                var result = this.adkBoc.RegisterPin(this.devInfo, pin);

                // Only failures set the last error; on Success the previous last-error state is
                // left as it was.
                if (result != BocResult.Success)
                {
                    SetLastErrorInfo(BocResultToErrorCodeConverter.ConvertToElravoCoreErrorCode(result), null);
                }

                // The raw BocResult is returned even on failure, so callers can branch on it
                // directly without reading the last error.
                return result;
            });
        }

        /// <summary>
        /// BOCサポートを取得する
        /// </summary>
        /// <returns>結果</returns>
        public Task<BocSupportResult> GetBocSupport()
        {
            return Task.Run(() =>
            {
                // Same pattern as RegisterBoc, except that the outcome code sits in
                // result.BocResult next to the returned support data.
                var result = this.adkBoc.GetBocSupport(this.devInfo);

                if (result.BocResult != BocResult.Success)
                {
                    SetLastErrorInfo(BocResultToErrorCodeConverter.ConvertToElravoCoreErrorCode(result.BocResult), null);
                }

                return result;
            });
        }

        /// <summary>
        /// BOCステータスを取得する
        /// </summary>
        /// <returns>結果</returns>
        public Task<BocStatusResult> GetBocStatus()
        {
            return Task.Run(() =>
            {
                // Same pattern as GetBocSupport; the status data comes back together with its
                // BocResult.
                var result = this.adkBoc.GetBocStatus(this.devInfo);

                if (result.BocResult != BocResult.Success)
                {
                    SetLastErrorInfo(BocResultToErrorCodeConverter.ConvertToElravoCoreErrorCode(result.BocResult), null);
                }

                return result;
            });
        }

        /// <summary>BOC機能を構成する各ログの現在のステータスを取得する</summary>
        /// <returns>取得結果</returns>
        public async Task<(bool Success, bool IsEnabled)> GetCurrentBOCLogSettingAsync()
        {
            // BOCItemsByStatus はタイムアウトが長いこともあるので、Task.Run で囲んで呼び出す
            return await Task.Run(() =>
            {
                try
                {
                    var isG3BocEnabled = false;

                    var statuses = this.adkBoc.GetBocLogStatus(this.devInfo);
                    // FirstOrDefault on a tuple sequence gives a default tuple when no entry
                    // matches, and its Item2 is false, so a missing MIB entry reads as disabled
                    // rather than throwing.
                    isG3BocEnabled = statuses.FirstOrDefault(r => r.Item1 == BocMibType.BOCSupport).Item2;

                    var isMySoraMyThinkFunctionSendingEnabled = statuses.FirstOrDefault(r => r.Item1 == BocMibType.BOCMySora).Item2;

                    var isCloudLogSendingEnabled = statuses.FirstOrDefault(r => r.Item1 == BocMibType.BOCEnable).Item2;
                    var isAuthLogSendingEnabled = statuses.FirstOrDefault(r => r.Item1 == BocMibType.BOCOPEEnable).Item2;

                    // The first element holds the BOCSupport value, not whether the read worked.
                    // IsEnabled needs MySora and at least one of the two log flags. Example:
                    // MySora true, Enable false, OPEEnable true gives true; MySora false gives
                    // false whatever the other flags are.
                    return (isG3BocEnabled, isMySoraMyThinkFunctionSendingEnabled && (isCloudLogSendingEnabled | isAuthLogSendingEnabled));
                }
                catch (Exception ex)
                {
                    // The log write is waited on synchronously, which blocks this pool thread
                    // until the error has been written.
                    LogOutput.LogWriteAsync(LogOutput.Event.At_error, "GetBOCLogSettingAsync is failed by " + ex.ToString()).Wait();

                    // Any exception, for example a null adkBoc, is reported to the caller as
                    // (false, false) and looks the same as a device with everything disabled.
                    return (false, false);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>BOC機能を構成する各ログの現在のステータスを設定する</summary>
        /// <param name="bocLogSetting">各ログの設定値</param>
        /// <returns>取得結果</returns>
        /// <remarks>MySoraの画面ではG3BOCは変更可能だが、MySoraMyThinkFunctionSendingEnabledとCloudLogSendingEnabledの設定値は
        ///          固定で変更不可。変更する場合はこのメソッドの中でMySoraMyThinkFunctionSendingEnabledとCloudLogSendingEnabledを
        ///          有効にする処理が加わる可能性がある</remarks>
        public async Task<bool> SetBOCLogSettingAsync(bool bocLogSetting)
        {
            try
            {
                // The boolean returned by the service is passed through unchanged as the success
                // of the set.
                return await this.adkBoc.SetBocLogStatusAsync(this.devInfo, bocLogSetting).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.At_error, "SetBOCLogSettingAsync is failed by " + ex.ToString()).ConfigureAwait(false);
            }

            // Reached only after an exception; unlike RegisterBoc, no last error is recorded here,
            // only the log entry.
            return false;
        }

        /// <summary>PhoenixでBOCのログを設定できるかどうか</summary>
        /// <returns>設定できるかどうか</returns>
        /// <remarks>正機能はECOPセンド機能対応としてPhoenix対応しているが、事実上、本機能はPlanet対応で
        ///          Galaxy対応機はPhoenixのままとし、当機能はP7Xi対応機が担う事になる. なので処理の内容自体は
        ///          GetIsG3BocEnabled()と同じで良い</remarks>
        public bool IsSetBOCLogSettingViaPhoenix()
        {
            // Decided purely from the device's advertised function list; no device call is made.
            return this.devInfo.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.Boc);
        }

        /// <summary>
        /// BocのResult型をErrorCode型に変換するコンバータ
        /// </summary>
        private static class BocResultToErrorCodeConverter
        {
            /// <summary>
            /// エラーコードの変換ディクショナリ
            /// </summary>
            internal static Dictionary<BocResult, ElravoCoreErrorCode> errorCodeDic = new Dictionary<BocResult, ElravoCoreErrorCode>()
            {
                { BocResult.Success, ElravoCoreErrorCode.BocProvider_Success },
                { BocResult.ErrorNetworkFailed, ElravoCoreErrorCode.BocProvider_Err_NetworkFailed },
                { BocResult.ErrorRequestNoSuchName, ElravoCoreErrorCode.BocProvider_Err_IntegratedAuthenticationUnavailable },
                { BocResult.ErrorInternal, ElravoCoreErrorCode.BocProvider_Err_UnknownInternal },
                { BocResult.UnknownNetworkFailed, ElravoCoreErrorCode.BocProvider_Unknown_NetworkFailed },
                { BocResult.UnknownInternal, ElravoCoreErrorCode.BocProvider_Unknown_Internal },
            };

            /// <summary>
            /// ピンコードのResult型をErrorCode型に変換
            /// </summary>
            /// <param name="result">変換対象</param>
            /// <returns>エラーコード</returns>
            internal static ElravoCoreErrorCode ConvertToElravoCoreErrorCode(BocResult result)
            {
                ElravoCoreErrorCode errorCode;
                // TryGetValue keeps the lookup from throwing on a BocResult value that is not in
                // the table.
                if (!BocResultToErrorCodeConverter.errorCodeDic.TryGetValue(result, out errorCode))
                {
                    // 無かった場合は内部エラー
                    errorCode = ElravoCoreErrorCode.BocProvider_Err_UnknownInternal;
                }

                // Callers convert only non-success results, so the Success entry in the table is
                // never looked up through this path.
                return errorCode;
            }
        }
    }
}
