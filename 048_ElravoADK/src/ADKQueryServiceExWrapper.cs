/*
 * Wraps a query service created asynchronously from device info: it forwards device-information
 * XML queries to that instance and disposes it along with the wrapper. CreateServiceAsync has to
 * complete before QueryDeviceInformationXmlAsync, which uses the stored instance directly. Until
 * then, SupportParams falls back to a list containing only QueryParam.Dynamic.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Query2.LibraryInterface.Real;
using Elravo.Common.Base;

namespace Elravo.ADK {
    public class ADKQueryServiceExWrapper : DisposableBase, IADKQueryServiceExWrapper {
        private IQueryServiceEx queryServiceEx;

        private bool disposed;

        /// <summary>
        /// CreateServiceAsync overwrites this starting value, even with null, and
        /// GetOfflineStatusXml passes whatever value is stored.
        /// </summary>
        private CultureInfo culture = CultureInfo.CurrentUICulture;


        /// <summary>
        /// このセッションでサポートしているターゲット
        /// </summary>
        public List<QueryParam> SupportParams {
            get {
                var param = this?.queryServiceEx?.SupportParams;

                //Wrapper利用側でNPEを考慮不要にするための対応
                if(param == null) {
                    // A new fallback list is built on each read, so changes a caller makes to it
                    // do not carry over to later reads.
                    var newParam = new List<QueryParam>();
                    newParam.Add(QueryParam.Dynamic);
                    param = newParam;
                }
                return param;
            }
        }


        /// <summary>
        /// QueryServiceExインスタンスを生成する
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="culture">カルチャ情報</param>
        /// <param name="token">トークン</param>
        /// <returns>ステータス</returns>
        public async Task<QueryState> CreateServiceAsync(DeviceInfo deviceInfo, CultureInfo culture = null, CancellationToken? token = null, System.TimeSpan? connectionTimeout = null) {
            // The culture is stored before the await, so GetOfflineStatusXml uses it even if
            // creation fails.
            this.culture = culture;
            var createResult = await QueryServiceEx.CreateServiceAsync(deviceInfo, culture, token);
            // The instance is kept whatever Result reports, so the caller must check the returned
            // QueryState.
            this.queryServiceEx = createResult.Value;
            return createResult.Result;
        }


        /// <summary>
        /// 特定シナリオのデバイス情報（XML形式）を取得します。
        /// </summary>
        /// <param name="target">シナリオ指定</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>URIを含んだデバイス情報を取得する結果</returns>
        public async Task<QueryServiceExResult<string>> QueryDeviceInformationXmlAsync(QueryParam target, CancellationToken? token = null) {
            return await queryServiceEx.QueryDeviceInformationXmlAsync(target, token).ConfigureAwait(false);
        }


        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="disposing">解放する場合はtrue</param>
        protected override void Dispose(bool disposing) {
            // The flag makes repeated Dispose calls no-ops.
            if(disposed) return;
            // The inner service is released only on the explicit disposing path.
            if(disposing && this.queryServiceEx != null) this.queryServiceEx.Dispose();
            disposed = true;
        }


        /// <summary>
        /// オフラインステータスを取得する
        /// </summary>
        /// <returns>XML文字列</returns>
        public string GetOfflineStatusXml() => QueryServiceEx.GetOfflineStatusXml(culture);
    }
}
