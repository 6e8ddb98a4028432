/*
 * Wraps the ADK query service so that USB-connected devices get fixed offline answers instead of a
 * real query. CreateServiceAsync decides the route: for other interfaces it creates a real service
 * and keeps it in queryServiceEx, and for USB it clears that field and reports Success.
 * SupportParams and QueryDeviceInformationXmlAsync then branch on that shared field, delegating to
 * the stored service when it is set and otherwise answering from canned XML for Status and
 * Firmware. Until CreateServiceAsync runs the field is null, so calls take the dummy path. Dispose
 * releases the stored service.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

using Elravo.Common.Base;
using Elravo.Common.Log;

using IADKServiceEx = Norvirex.AppDevKit.Query2.LibraryInterface.IQueryServiceEx;
using IADKServiceExResult = Norvirex.AppDevKit.Query2.LibraryInterface.QueryServiceExResult<Norvirex.AppDevKit.Query2.LibraryInterface.IQueryServiceEx>;

using ADKDeviceInformationQueryResult = Norvirex.AppDevKit.Query2.LibraryInterface.QueryServiceExResult<string>;

namespace Elravo.ADK {
    /// <summary>
    /// IADKQueryServiceExWrapperのMac向け実装クラス。
    /// </summary>
    public class ADKQueryServiceExWrapperWithDummyUSB : DisposableBase, IADKQueryServiceExWrapper {
        /// <summary>
        /// IADKQueryServiceEx
        /// </summary>
        private IADKServiceEx queryServiceEx;

        /// <summary>
        /// Disposedフラグ。
        /// </summary>
        private bool disposed;

        /// <summary>
        /// サポートするQueryParamのList取得
        /// </summary>
        public List<Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam> SupportParams {
            get {
                // Once a real service exists its own list is returned; otherwise a new list is
                // built on each call holding Status and Firmware, the only two targets the dummy
                // query answers.
                if (this.queryServiceEx != null) {
                    return this.queryServiceEx.SupportParams;
                }

                List<Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam> result = new List<Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam>();
                result.Add(Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam.Status);
                result.Add(Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam.Firmware);

                return result;
            }
        }

        /// <summary>
        /// インスタンス取得。
        /// </summary>
        public async Task<Norvirex.AppDevKit.Query2.LibraryInterface.QueryState> CreateServiceAsync(Norvirex.AppDevKit.Common.DeviceInfo deviceInfo, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null) {
            // USB 未対応のためクエリインスタンス作成しない
            if (deviceInfo.ConnectionInfo.Interface != Norvirex.AppDevKit.Common.ConnectionType.USB) {

                // The service in Value is kept for later queries whatever state Result reports,
                // and that state is what the caller receives.
                IADKServiceExResult result = await Norvirex.AppDevKit.Query2.LibraryInterface.Real.QueryServiceEx.CreateServiceAsync(deviceInfo, culture: culture, token: token);
                this.queryServiceEx = result.Value;

                return result.Result;
            } else {
                // Clearing the field routes SupportParams and every later query to the dummy path
                // until CreateServiceAsync is called for a non-USB device.
                this.queryServiceEx = null;
                return Norvirex.AppDevKit.Query2.LibraryInterface.QueryState.Success;
            }
        }

        /// <summary>
        /// ダミーとしてオフラインの情報を返却する。
        /// </summary>
        public async Task<ADKDeviceInformationQueryResult> QueryDeviceInformationXmlAsync(Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam target, CancellationToken? token = null) {
            if (this.queryServiceEx != null) {
                // The cancellation token is honoured only on this path; the dummy path does not
                // receive it.
                ADKDeviceInformationQueryResult adkResult = await this.queryServiceEx.QueryDeviceInformationXmlAsync(target, token);
                return adkResult;
            } else {
                ADKDeviceInformationQueryResult adkResult = await DummyQueeryDeviceInformationXmlAsync(target);
                return adkResult;
            }
        }

        private async Task<ADKDeviceInformationQueryResult> DummyQueeryDeviceInformationXmlAsync(Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam target) {

            // The result stays null for any target other than Status and Firmware, so such a query
            // on the dummy path returns null rather than a failed result.
            ADKDeviceInformationQueryResult result = null;

            string offlineStatusResult = GetOfflineStatusXml();

            string offlineFirmwareResult = "<?xml version=\"1.0\" encoding=\"UTF-16\"?>\n<FirmwareInformation>\n\t<FormatVersion>1.0</FormatVersion>\n\t<ModelName>MFC</ModelName>\n\t<Serial>0123</Serial>\n\t<Spec></Spec>\n\t<FirmVersions>\n\t</FirmVersions>\n</FirmwareInformation>";

            // The switch runs through Task.Run, and ConfigureAwait(false) lets the continuation
            // resume without the captured synchronization context.
            await Task.Run(() => {
                switch (target) {
                    case Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam.Status:
                        result = new ADKDeviceInformationQueryResult(Norvirex.AppDevKit.Query2.LibraryInterface.QueryState.Success, offlineStatusResult);
                        break;

                    case Norvirex.AppDevKit.Query2.LibraryInterface.QueryParam.Firmware:
                        result = new ADKDeviceInformationQueryResult(Norvirex.AppDevKit.Query2.LibraryInterface.QueryState.Success, offlineFirmwareResult);
                        break;

                    default:
                        break;
                }
            }).ConfigureAwait(false);

            return result;
        }
        #region IDisposable Support

        /// <summary>
        /// 解放処理。
        /// </summary>
        /// <param name="disposing">Disposeメソッド呼び出しフラグ。</param>
        protected override void Dispose(bool disposing) {
            // The flag turns repeated Dispose calls into no-ops, so this object disposes the
            // stored service at most once.
            if (this.disposed) {
                return;
            }

            // The service is disposed only on the explicit Dispose path; when disposing is false,
            // only the flag is set.
            if (disposing) {
                if (this.queryServiceEx != null) {
                    this.queryServiceEx.Dispose();
                }
            }

            this.disposed = true;
        }

        #endregion

        public string GetOfflineStatusXml() {
            // The same constant XML is returned on every call and also serves as the dummy Status
            // answer; it reports an Offline status and message.
            string result = "<?xml version=\"1.0\" encoding=\"UTF-16\"?>\n<DeviceStatusInformation>\n\t<FormatVersion>1.0</FormatVersion>\n\t<StatusCode>-1</StatusCode>\n\t<StatusMessage>Offline</StatusMessage>\n\t<StatusType>\n\t\t<ID>0</ID>\n\t\t<String>Offline</String>\n\t</StatusType>\n</DeviceStatusInformation>";

            return result;
        }
    }
}
