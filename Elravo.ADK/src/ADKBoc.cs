/*
 * Exposes the device's BOC operations (PIN registration, support and status queries, log status
 * get and set) by delegating to two wrappers that the constructor obtains from the dependency
 * resolver, then translating results into Elravo types. Provisioning calls go through the utility
 * wrapper, and the nested converter maps their ADK result codes through fixed lookup tables.
 * Log-status calls first turn the Elravo device capability into ADK device info, then pass the
 * query service wrapper's result through unmapped. Both wrapper fields are set only in the
 * constructor and are shared by every later call.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Elravo.ADK.Connector;
using Elravo.ADK.Utility;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Functions.ADK;
using BocCapability = Elravo.Common.Descriptor.Device.BocCapability;

namespace Elravo.ADK
{
    /// <inheritdoc />
    public class ADKBoc : IADKBoc
    {
        // BOC Utility ラッパーを扱うクラス
        private IADKBocUtilityWrapper adkBocWrapper;

        // QueryBOCService ラッパー
        private IADKQueryBOCServiceWrapper adkQueryBocServiceWrapper;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <exception cref="ElravoCoreException"> インスタンスの生成に失敗したとき</exception>
        public ADKBoc()
        {
            // Any failure while resolving either wrapper or creating the utility is rethrown as a
            // ElravoCoreException, so callers only ever see that type from construction.
            try
            {
                // The utility wrapper's BOC methods call into a utility object that only
                // CreateUtility sets, so it must run here, before RegisterPin, GetBocSupport or
                // GetBocStatus can be used.
                adkBocWrapper = RDI.Resolve<IADKBocUtilityWrapper>();
                adkBocWrapper.CreateUtility();

                // Resolved after the utility is created, so if CreateUtility fails this wrapper is
                // never resolved and construction stops in the catch below.
                adkQueryBocServiceWrapper = RDI.Resolve<IADKQueryBOCServiceWrapper>();
            }
            catch (Exception e)
            {
                // The function, major and minor codes mark the failure as a BOC initialization
                // failure, whatever the original exception was.
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Boc, MajorCode.Initialize, MinorCode.InitializeFailed);
            }
        }

        #region Cloudプロビジョニング関連

        /// <inheritdoc />
        public BocResult RegisterPin(DeviceInfoCapability devInfo, byte[] pin)
            => BocResultConverter.ConvertToElravoCoreBocResult(adkBocWrapper.RegisterPin(devInfo, pin));

        /// <inheritdoc />
        public BocSupportResult GetBocSupport(DeviceInfoCapability devInfo)
            => BocResultConverter.ConvertToElravoCoreBocSupportResult(adkBocWrapper.GetBocSupport(devInfo));

        /// <inheritdoc />
        public BocStatusResult GetBocStatus(DeviceInfoCapability devInfo)
            => BocResultConverter.ConvertToElravoCoreBocStatusResult(adkBocWrapper.GetBocStatus(devInfo));

        #endregion

        #region ログ送信機能

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<bool> SetBocLogStatusAsync(DeviceInfoCapability deviceInfoCapability, bool logStatus)
        {
            // The converter takes the Elravo capability and, through GetDeviceInfo, yields the ADK
            // device info that the query service wrapper expects.
            var converter = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCapability);
            // The wrapper's boolean result is returned as is, with no mapping through the
            // converter tables.
            return await adkQueryBocServiceWrapper.SetBocLogStatusAsync(converter.GetDeviceInfo(), logStatus);
        }

        /// <inheritdoc />
        public List<(BocMibType, bool)> GetBocLogStatus(DeviceInfoCapability deviceInfoCapability)
        {
            var converter = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCapability);
            // Each pair holds a MIB type and its log flag, returned exactly as the query service
            // wrapper gives them.
            return adkQueryBocServiceWrapper.GetBocLogStatus(converter.GetDeviceInfo());
        }

        #endregion

        /// <summary>
        /// ADKBocResultからRodem.Functionsの型に変換するクラス
        /// </summary>
        private static class BocResultConverter
        {
            /// <summary>
            /// BOC対応取得のアクセス結果に変換する
            /// </summary>
            /// <param name="adkResult">ADKのBOC取得アクセスの戻り値</param>
            /// <returns>Elravo.FunctionsのBOC対応取得の戻り値</returns>
            internal static BocSupportResult ConvertToElravoCoreBocSupportResult(AdkBocSupportResult adkResult)
                => new BocSupportResult(
                    ConvertToElravoCoreBocResult(adkResult.BocResult),
                    ConvertToElravoCoreBocCapability(adkResult.BocCapabilities));

            /// <summary>
            /// BOC状態取得のための取得アクセス結果に変換する
            /// </summary>
            /// <param name="adkResult">ADKのBOC取得アクセスの戻り値</param>
            /// <returns>Elravo.FunctionsのBOC状態取得の戻り値</returns>
            internal static BocStatusResult ConvertToElravoCoreBocStatusResult(AdkBocStatusResult adkResult)
                => new BocStatusResult(
                    ConvertToElravoCoreBocResult(adkResult.BocResult),
                    ConvertToElravoCoreBocStatus(adkResult.BocStatus));

            /// <summary>
            /// BOCのアクセス結果に変換する
            /// </summary>
            /// <param name="adkResult">ADKのBOC取得アクセス結果</param>
            /// <returns>Elravo.FunctionsのBOC操作結果</returns>
            internal static BocResult ConvertToElravoCoreBocResult(AdkBocResult adkResult)
            {
                // Every table entry maps an ADK code to the Elravo code of the same name, for
                // example AdkBocResult.ErrorNetworkFailed to BocResult.ErrorNetworkFailed.
                if (!resultDic.TryGetValue(adkResult, out var result))
                {
                    // An ADK code missing from the table does not throw; it is reported as
                    // ErrorInternal.
                    result = BocResult.ErrorInternal;
                }

                return result;
            }

            /// <summary>
            /// BOC対応機能情報に変換する
            /// </summary>
            /// <param name="caps">ADKのBOC対応機能情報</param>
            /// <returns>Elravo.CommonのBOC対応機能情報</returns>
            internal static BocCapability ConvertToElravoCoreBocCapability(Utility.BocCapabilities caps)
            {
                // Uses the protocol buffer builder because the Elravo capability type is built
                // through a builder.
                BocCapability.Builder builder = BocCapability.CreateBuilder();
                // Only the BocSupport value is carried over from the ADK capabilities.
                builder.SetBocSupport(caps.BocSupport);
                return builder.Build();
            }

            /// <summary>
            /// BOCの状態情報に変換する
            /// </summary>
            /// <param name="adkStatus">ADKのBOC状態情報のステータス</param>
            /// <returns>Elravo.FunctionsのBOC状態情報</returns>
            internal static BocStatus ConvertToElravoCoreBocStatus(AdkBocStatus adkStatus)
            {
                // The status table maps eleven ADK states one to one onto Elravo states with the
                // same names.
                if (!statusDic.TryGetValue(adkStatus, out var result))
                {
                    // An unmapped status becomes UnknownInternal, unlike unmapped result codes,
                    // which become ErrorInternal.
                    result = BocStatus.UnknownInternal;
                }

                return result;
            }

            // BOC操作結果変換用Dictionary
            internal static Dictionary<AdkBocResult, BocResult> resultDic = new Dictionary<AdkBocResult, BocResult>
            {
                { AdkBocResult.Success, BocResult.Success },
                { AdkBocResult.ErrorNetworkFailed, BocResult.ErrorNetworkFailed },
                { AdkBocResult.ErrorRequestNoSuchName, BocResult.ErrorRequestNoSuchName },
                { AdkBocResult.ErrorInternal, BocResult.ErrorInternal },
                { AdkBocResult.UnknownNetworkFailed, BocResult.UnknownNetworkFailed },
                { AdkBocResult.UnknownInternal, BocResult.UnknownInternal },
            };

            // BOC状態情報変換用Dictionary
            internal static Dictionary<AdkBocStatus, BocStatus> statusDic = new Dictionary<AdkBocStatus, BocStatus>
            {
                { AdkBocStatus.Initializing, BocStatus.Initializing },
                { AdkBocStatus.Unregistered, BocStatus.Unregistered },
                { AdkBocStatus.Registered, BocStatus.Registered },
                { AdkBocStatus.ConnectionErrorOnUnregistered, BocStatus.ConnectionErrorOnUnregistered },
                { AdkBocStatus.ConnectionErrorOnRegistered, BocStatus.ConnectionErrorOnRegistered },
                { AdkBocStatus.ClockError, BocStatus.ClockError },
                { AdkBocStatus.ExpirationError, BocStatus.ExpirationError },
                { AdkBocStatus.InternalErrorOnUnregistered, BocStatus.InternalErrorOnUnregistered },
                { AdkBocStatus.InternalErrorOnRegistered, BocStatus.InternalErrorOnRegistered },
                { AdkBocStatus.DnsErrorOnUnregistered, BocStatus.DnsErrorOnUnregistered },
                { AdkBocStatus.DnsErrorOnRegistered, BocStatus.DnsErrorOnRegistered },
            };
        }

    }
}
