using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Query2.LibraryInterface.Real;
using Elravo.Common.Base;

namespace Elravo.ADK
{
    /// <summary>
    /// DeviceInfo存在なしに動くサービス
    /// </summary>
    public class ADKQueryServiceExWrapper : DisposableBase, IADKQueryServiceExWrapper
    {
        /// <summary>
        /// クエリサービスEX
        /// </summary>
        private IQueryServiceEx queryServiceEx;

        /// <summary>
        /// 初期化済み未初期化の確認フラグ
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// ServiceName
        /// </summary>
        private const string ServiceName = "BrYnSvc";

        /// <summary>
        /// CulutureInfo
        /// </summary>
        private CultureInfo culture = CultureInfo.CurrentUICulture;

        /// <summary>
        /// Gets Supporet Params.
        /// </summary>
        public System.Collections.Generic.List<QueryParam> SupportParams => this?.queryServiceEx?.SupportParams ?? new System.Collections.Generic.List<QueryParam>() { QueryParam.MfpStatus };

        /// <summary>
        /// サービスを生成する
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="culture">カルチャー情報</param>
        /// <param name="token">キャンセルトークン</param>
        /// <param name="connectionTimeout">timeout</param>
        /// <param name="useBrYNSvc">BrynSrvを利用するかどうか</param>
        /// <returns>生成したかどうかの状態</returns>
        public async Task<QueryState> CreateServiceAsync(DeviceInfo deviceInfo, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null, bool useBrYNSvc = false)
        {
            this.culture = culture;
            // The connectionTimeout argument is not forwarded; null is passed in its place, and
            // the token is passed through.
            var result = await QueryServiceEx.CreateServiceAsync(deviceInfo, culture, token, null, useBrYNSvc);
            // The service is stored even when the result is not Success, so the later query calls
            // depend on result.Value being usable.
            queryServiceEx = result.Value;

            return result.Result;
        }

        /// <summary>
        /// query device information from device batch
        /// </summary>
        /// <param name="pTarget">Query param of QueryParam</param>
        /// <param name="pMilliSeconds">timeout</param>
        /// <param name="pParameter">parameter for query</param>
        /// <returns>xml information when query successfully, null for query failed, empty for Query Info illegal</returns>
        public async Task<string> QueryDeviceInformationAsync(QueryParam pTarget, int pMilliSeconds, object pParameter = null)
        {
            QueryServiceExResult <string> result;
            // The source is a timer whose token is passed to the query, so the query is cut short
            // once pMilliSeconds have elapsed.
            using (var cancellationTokenSource = new CancellationTokenSource(pMilliSeconds))
            {
                result = await Task.Run(async () => await this.queryServiceEx.QueryDeviceInformationXmlAsync(pTarget, cancellationTokenSource.Token, parameter: pParameter)).ConfigureAwait(false);
                // A query that ran past pMilliSeconds returns null unless it still succeeded.
                if (cancellationTokenSource.IsCancellationRequested && result.Result != QueryState.Success)
                {
                    Trace.WriteLine($"{pTarget} Timeout.");
                    return null;
                }
            }

            // Any non-Success state yields an empty string, which callers distinguish from the
            // null timeout result.
            return result.Result == QueryState.Success ? result.Value : string.Empty;
        }

        /// <summary>
        /// query device information from device batch
        /// </summary>
        /// <param name="target">Query param of QueryParam</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>xml information when query successfully, null for query failed, empty for Query Info illegal</returns>
        public async Task<QueryServiceExResult<string>> QueryDeviceInformationXmlAsync(QueryParam target, CancellationToken? token = null)
        {
            // Throws if CreateServiceAsync has not set the service first.
            return await this.queryServiceEx.QueryDeviceInformationXmlAsync(target, token).ConfigureAwait(false);
        }


        /// <summary>
        /// GetOfflineStatusXml
        /// </summary>
        /// <returns>GetOfflineStatusXml</returns>
        public string GetOfflineStatusXml()
        {
            // Uses the culture from the last CreateServiceAsync call, or the current UI culture if
            // it was never called.
            return QueryServiceEx.GetOfflineStatusXml(this.culture);
        }

        /// <summary>
        /// リソースの開放処理
        /// </summary>
        /// <param name="disposing">破棄</param>
        protected override void Dispose(bool disposing)
        {
            // Guards against a second Dispose disposing the inner service twice.
            if (this.disposed)
            {
                return;
            }

            // The inner service is released only on an explicit Dispose, not from a finalizer
            // path.
            if (disposing)
            {
                if (queryServiceEx != null)
                {
                    this.queryServiceEx.Dispose();
                }
            }

            this.disposed = true;
        }
    }
}
