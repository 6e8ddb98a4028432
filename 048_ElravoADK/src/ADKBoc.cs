/*
 * Adapts ADK BOC operations to Elravo core types. Each BOC call (PIN registration, support query,
 * status query) is forwarded to the utility wrapper. The ADK result it returns is mapped to the
 * core enum or result object through the nested converter's lookup tables, with a fixed fallback
 * for values missing from a table. The BOC log calls take another route: the core device info is
 * first translated to ADK device info through a connector, then passed to the query wrapper, whose
 * results are returned unchanged. The constructor must complete first, since it resolves both
 * wrappers and creates the utility they rely on.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Collections.Generic;

using IAdkBocResult = Elravo.ADK.Utility.AdkBocResult;
using IAdkBocSupportResult = Elravo.ADK.Utility.AdkBocSupportResult;
using IAdkBocStatusResult = Elravo.ADK.Utility.AdkBocStatusResult;
using IAdkBocStatus = Elravo.ADK.Utility.AdkBocStatus;

using Elravo.Common.Descriptor.Device;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Functions.ADK;
using Elravo.ADK.Connector;

namespace Elravo.ADK {
    /// <summary>
    /// adk boc 向けのBOC実装クラス
    /// </summary>
    public class ADKBoc : IADKBoc {
        /// <summary>
        /// adk boc向けのutilityラッパー
        /// </summary>
        private IADKBocUtilityWrapper adkBocWrapper;

        /// <summary>
        /// adk queryラッパー
        /// </summary>
        private IADKQueryBOCServiceWrapper adkQueryBocServiceWrapper;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ADKBoc() {
            // Both wrappers are resolved and the utility is created before any BOC call. Any
            // failure is rethrown as a ElravoCoreException with FunctionCode.ADKBoc.
            try {
                // CreateUtility is the only place the wrapper's internal utility is set; without
                // it RegisterPin, GetBocSupport and GetBocStatus would all call through an unset
                // field.
                this.adkBocWrapper = RDI.Resolve<IADKBocUtilityWrapper>();
                this.adkBocWrapper.CreateUtility();
                this.adkQueryBocServiceWrapper = RDI.Resolve<IADKQueryBOCServiceWrapper>();
            }
            catch (Exception e) {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.ADKBoc, MajorCode.None, MinorCode.None);
            }
        }

        /// <summary>
        /// PIN送信
        /// </summary>
        /// <param name="devInfo">デバイス情報</param>
        /// <param name="pin">ピン</param>
        /// <returns>PIN送信結果</returns>
        public BocResult RegisterPin(DeviceInfoCapability devInfo, byte[] pin) {
            // The wrapper returns an ADK result code, which is looked up in resultDic; unlike the
            // constructor, nothing is caught here, so exceptions from the utility reach the caller
            // unconverted.
            return BocResultConverter.ConvertToElravoCoreBocResult(this.adkBocWrapper.RegisterPin(devInfo, pin));
        }

        /// <summary>
        /// BOCサポート状態取得
        /// </summary>
        /// <param name="devInfo">デバイス情報</param>
        /// <returns>BOCサポート状態取得結果</returns>
        public BocSupportResult GetBocSupport(DeviceInfoCapability devInfo) {
            // The support result is split into its result code and its capabilities, each
            // converted separately and then recombined into a core BocSupportResult.
            return BocResultConverter.ConvertToElravoCoreBocSupportResult(this.adkBocWrapper.GetBocSupport(devInfo));
        }

        /// <summary>
        /// Boc状態取得
        /// </summary>
        /// <param name="devInfo">デバイス情報</param>
        /// <returns>BOC状態取得結果</returns>
        public BocStatusResult GetBocStatus(DeviceInfoCapability devInfo) {
            // Status conversion uses both tables, the result code through resultDic and the device
            // state through statusDic, so an unknown state and an unknown code each fall back on
            // their own.
            return BocResultConverter.ConvertToElravoCoreBocStatusResult(this.adkBocWrapper.GetBocStatus(devInfo));
        }

        /// <summary>
        /// 指定したBOC LOG MIBを設定する
        /// </summary>
        /// <param name="deviceInfoCapability">デバイス情報</param>
        /// <param name="logStatus">設定するログ状態</param>
        /// <returns>設定結果</returns>
        public bool SetBocLogStatus(DeviceInfoCapability deviceInfoCapability, bool logStatus) {

            // The connector translates the core device description into the ADK form the query
            // wrapper expects; the boolean it returns is handed back without any table conversion.
            var connector = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCapability);

            var adkDeviceInfo = connector.GetDeviceInfo();

            return this.adkQueryBocServiceWrapper.SetBocLogStatus(adkDeviceInfo, logStatus);
        }

        /// <summary>
        /// 指定したBOC LOG MIBを取得する
        /// </summary>
        /// <param name="deviceInfoCapability">デバイス情報</param>
        /// <returns>取得結果</returns>
        public List<(BocMibType targetMib, bool status)> GetBocLogStatus(DeviceInfoCapability deviceInfoCapability) {
            // Same translation as SetBocLogStatus; the list of MIB and status pairs comes straight
            // from the query wrapper, so its order and contents are whatever that wrapper
            // produces.
            var connector = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCapability);

            var adkDeviceInfo = connector.GetDeviceInfo();

            return this.adkQueryBocServiceWrapper.GetBocLogStatus(adkDeviceInfo);
        }

        #region BocResult

        /// <summary>
        /// 変換クラス
        /// </summary>
        private static class BocResultConverter {
            #region フィールド
            /// <summary>
            /// BocResult変換テーブル
            /// </summary>
            internal static Dictionary<IAdkBocResult, BocResult> resultDic = new Dictionary<IAdkBocResult, BocResult>()
            {
                { IAdkBocResult.Success,                BocResult.Success },
                { IAdkBocResult.ErrorNetworkFailed,     BocResult.ErrorNetworkFailed },
                { IAdkBocResult.ErrorRequestNoSuchName, BocResult.ErrorRequestNoSuchName },
                { IAdkBocResult.ErrorInternal,          BocResult.ErrorInternal },
                { IAdkBocResult.UnknownNetworkFailed,   BocResult.UnknownNetworkFailed },
                { IAdkBocResult.UnknownInternal,        BocResult.UnknownInternal },
            };

            /// <summary>
            /// BocStatus変換テーブル
            /// </summary>
            internal static Dictionary<IAdkBocStatus, BocStatus> statusDic = new Dictionary<IAdkBocStatus, BocStatus>()
            {
                { IAdkBocStatus.Initializing,                   BocStatus.Initializing },
                { IAdkBocStatus.Unregistered,                   BocStatus.Unregistered },
                { IAdkBocStatus.Registered,                     BocStatus.Registered },
                { IAdkBocStatus.ConnectionErrorOnUnregistered,  BocStatus.ConnectionErrorOnUnregistered },
                { IAdkBocStatus.ConnectionErrorOnRegistered,    BocStatus.ConnectionErrorOnRegistered },
                { IAdkBocStatus.ClockError,                     BocStatus.ClockError },
                { IAdkBocStatus.ExpirationError,                BocStatus.ExpirationError },
                { IAdkBocStatus.InternalErrorOnUnregistered,    BocStatus.InternalErrorOnUnregistered },
                { IAdkBocStatus.InternalErrorOnRegistered,      BocStatus.InternalErrorOnRegistered },
                { IAdkBocStatus.DnsErrorOnUnregistered,         BocStatus.DnsErrorOnUnregistered },
                { IAdkBocStatus.DnsErrorOnRegistered,           BocStatus.DnsErrorOnRegistered },
            };

            #endregion

            #region メソッド
            /// <summary>
            /// Rodem用のBocSupportResultに変換する
            /// </summary>
            /// <param name="adkResult">変換前のBocSupportResult</param>
            /// <returns>変換済みのBocSupportResult</returns>
            internal static BocSupportResult ConvertToElravoCoreBocSupportResult(IAdkBocSupportResult adkResult) {
                // Example: an ADK result of Success with a given support value becomes a core
                // result of Success and a capability built from that same support value.
                return new BocSupportResult(
                    BocResultConverter.ConvertToElravoCoreBocResult(adkResult.BocResult),
                    BocResultConverter.ConvertToElravoCoreBocCapability(adkResult.BocCapabilities)
                    );
            }

            /// <summary>
            /// Rodem用のBocStatusResultに変換する
            /// </summary>
            /// <param name="adkResult">変換前のBocStatusResult</param>
            /// <returns>変換済みのBocStatusResult</returns>
            internal static BocStatusResult ConvertToElravoCoreBocStatusResult(IAdkBocStatusResult adkResult) {
                return new BocStatusResult(
                    BocResultConverter.ConvertToElravoCoreBocResult(adkResult.BocResult),
                    BocResultConverter.ConvertToElravoCoreBocStatus(adkResult.BocStatus)
                    );
            }

            /// <summary>
            /// Rodem用のBocResultに変換する
            /// </summary>
            /// <param name="adkResult">変換前のBocResult</param>
            /// <returns>変換済みのBocResult</returns>
            internal static BocResult ConvertToElravoCoreBocResult(IAdkBocResult adkResult) {
                BocResult result;
                // TryGetValue keeps unmapped codes from throwing KeyNotFoundException; for
                // example, an ADK code outside the six keys of resultDic yields ErrorInternal
                // instead of failing the whole conversion.
                if (!BocResultConverter.resultDic.TryGetValue(adkResult, out result)) {
                    result = BocResult.ErrorInternal; // Undefinedはない
                }
                return result;
            }

            /// <summary>
            /// Rodem用のBocCapabilityに変換する
            /// </summary>
            /// <param name="caps">変換前のBocCapability</param>
            /// <returns>変換済みのBocCapability</returns>
            internal static BocCapability ConvertToElravoCoreBocCapability(Elravo.ADK.Utility.BocCapabilities caps) {
                // Only the BocSupport value of the ADK capabilities is passed to the builder, and
                // the core capability is produced by Build after that single setting.
                var builder = BocCapability.CreateBuilder();
                builder.SetBocSupport(caps.BocSupport);

                return builder.Build();
            }

            /// <summary>
            /// Rodem用のBocStatusに変換する
            /// </summary>
            /// <param name="adkStatus">変換前のBocStatus</param>
            /// <returns>変換済みのBocStatus</returns>
            internal static BocStatus ConvertToElravoCoreBocStatus(IAdkBocStatus adkStatus) {
                BocStatus result;
                // Unlike ConvertToElravoCoreBocResult, which falls back to ErrorInternal, an ADK
                // state outside the eleven statusDic keys maps to Undefined, which stays distinct
                // from every mapped error state.
                if (!BocResultConverter.statusDic.TryGetValue(adkStatus, out result)) {
                    result = BocStatus.Undefined;
                }
                return result;
            }

            #endregion
        } 
        #endregion
    }
}
