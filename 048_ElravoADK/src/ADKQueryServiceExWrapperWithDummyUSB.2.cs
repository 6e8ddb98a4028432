/*
 * Answers device-information XML queries. Non-USB devices use the real QueryServiceEx, and USB
 * devices get canned offline XML. CreateServiceAsync picks the path by setting or clearing
 * queryServiceEx. QueryDeviceInformationXmlAsync and SupportParams then branch on whether that
 * field is null. Until CreateServiceAsync has run, the field is null, so the dummy path is used.
 * Dispose releases the real service on the first explicit call only.
 */
using Norvirex.AppDevKit.Common;
using Elravo.Common.Base;
using Elravo.Common.Logging;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

using Elravo.Common.Utility;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Query2.LibraryInterface.Real;

namespace Elravo.ADK
 {
     /// <summary>
     /// ADK QueryServiceEx Wrapper.
     /// Userはデバイス情報を取得するのに使用します。
     /// </summary>
     public class ADKQueryServiceExWrapperWithDummyUSB : DisposableBase, IADKQueryServiceExWrapper
    {
        /// <summary>
        /// Dispose済をstrageしておく場所
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Norvirex ADK interface
        /// </summary>
        private IQueryServiceEx queryServiceEx = null;

        /// <summary>
        /// When no real service exists, this reports exactly the two parameters the dummy path can
        /// answer.
        /// </summary>
        public System.Collections.Generic.List<Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam> SupportParams
        {
            get
            {
                if (queryServiceEx != null)
                {
                    return queryServiceEx.SupportParams;
                }
                return new System.Collections.Generic.List<Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam>
                {
                    Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam.DeviceStatusQuery,
                    Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam.DevMgmtFirmwareUpdateQuery
                };
            }
        }

        public async Task<Norvirex.AppDevKit.Query2.LibraryInterface.QueryState> CreateServiceAsync(Norvirex.AppDevKit.Common.DeviceInfo deviceInfo, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null)
        {
            // For USB no service is created and Ok is returned without contacting the device. The
            // non-USB branch asks QueryServiceEx to build a real service.
            if (deviceInfo.ConnectionInfo.Interface != Norvirex.AppDevKit.Common.ConnectionType.USB)
            {
                Norvirex.AppDevKit.Query2.LibraryInterface.QueryServiceExResult<Norvirex.AppDevKit.Query2.LibraryInterface.IQueryServiceEx> result =
                    await Norvirex.AppDevKit.Query2.LibraryInterface.Real.QueryServiceEx.CreateServiceAsync(deviceInfo, culture, token);

                // The value is stored whatever result.Result says. If it is null, later queries
                // fall back to the dummy XML.
                queryServiceEx = result.Value;
                return result.Result;
            }
            else
            {
                // Clears any service from an earlier call, so later queries and SupportParams take
                // the dummy path.
                queryServiceEx = null;
                return Norvirex.AppDevKit.Query2.LibraryInterface.QueryState.Ok;
            }
        }

        public async Task<Norvirex.AppDevKit.Query2.LibraryInterface.QueryServiceExResult<string>> QueryDeviceInformationXmlAsync(Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam target, CancellationToken? token = null)
        {
            if (queryServiceEx != null)
            {
                return await queryServiceEx.QueryDeviceInformationXmlAsync(target, token);
            }
            else
            {
                var result = await DummyQueeryDeviceInformationXmlAsync(target);
                return result;
            }
        }

        /// <summary>
        /// Returns Ok with fixed offline XML for DeviceStatusQuery and DevMgmtFirmwareUpdateQuery.
        /// Any other parameter leaves result null, so the task yields null instead of a
        /// QueryServiceExResult.
        /// </summary>
        private async Task<Norvirex.AppDevKit.Query2.LibraryInterface.QueryServiceExResult<string>> DummyQueeryDeviceInformationXmlAsync(Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam target)
        {
            Norvirex.AppDevKit.Query2.LibraryInterface.QueryServiceExResult<string> result = null;
            // Reports status code -1 with the message Offline. This is the same text that
            // GetOfflineStatusXml returns.
            string OfflineStatusResult = "<?xml version=\"1.0\" encoding=\"UTF-16\"?>\n" +
                "<DeviceStatusInformation>\n" +
                    "\t<FormatVersion>1.0</FormatVersion>\n" +
                    "\t<StatusCode>-1</StatusCode>\n" +
                    "\t<StatusMessage>Offline</StatusMessage>\n" +
                    "\t<StatusType>\n" +
                    "\t\t<ID>0</ID>\n" +
                    "\t\t<String>Offline</String>\n" +
                    "\t</StatusType>\n" +
                "</DeviceStatusInformation>";
            string offlineFirmwareResult = "<?xml version=\"1.0\" encoding=\"UTF-16\"?>\n" +
                "<FirmwareInformation>\n" +
                    "\t<FormatVersion>1.0</FormatVersion>\n" +
                    "\t<ModelName>MFC</ModelName>\n" +
                    "\t<Serial>0123</Serial>\n" +
                    "\t<Spec></Spec>\n" +
                    "\t<FirmVersions>\n" +
                    "\t</FirmVersions>\n" +
                "</FirmwareInformation>";

            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            await Task.Run(() =>
            {
                switch (target)
                {
                    case QueryParam.DeviceStatusQuery:
                        result = new QueryServiceExResult<string>(QueryState.Ok, OfflineStatusResult);
                        break;

                    case QueryParam.DevMgmtFirmwareUpdateQuery:
                        result = new QueryServiceExResult<string>(QueryState.Ok, offlineFirmwareResult);
                        break;

                    // Unsupported parameters fall through here with result still null.
                    default:
                        break;
                }
            }).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// アンマネージリソースの解放を行う。
        /// </summary>
        /// <param name="disposing">
        /// 明示的な Dispose 呼び出しかどうかを示す値
        /// true     : 明示的な Dispose
        /// false    : デストラクタから呼ばれた Dispose
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here and do nothing.
            if (this.disposed)
            {
                return;
            }
            // Only an explicit Dispose releases the real service. The finalizer path skips managed
            // objects.
            if (disposing)
            {
                //マネージリソースの解放
                queryServiceEx?.Dispose();
            }
            this.disposed = true;
        }

        /// <summary>
        /// Gives callers the same offline status document that the dummy query returns for
        /// DeviceStatusQuery, without issuing a query.
        /// </summary>
        public string GetOfflineStatusXml()
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-16\"?>\n" +
            "<DeviceStatusInformation>\n" +
                "\t<FormatVersion>1.0</FormatVersion>\n" +
                "\t<StatusCode>-1</StatusCode>\n" +
                "\t<StatusMessage>Offline</StatusMessage>\n" +
                "\t<StatusType>\n" +
                "\t\t<ID>0</ID>\n" +
                "\t\t<String>Offline</String>\n" +
                "\t</StatusType>\n" +
            "</DeviceStatusInformation>";
        }
    }
}
