/*
 * Asks a remote update server about new firmware and application versions, and downloads the files
 * it points to. Each check turns a request object into XML, logs it, and posts it through a new
 * ServerCommunicator to one of two service paths under the shared base address. It then logs the
 * reply and deserializes it. The update-tool check sends every firmware and application in one
 * request. The update-file check sends one request per application version and groups the answers
 * per application. The base address is static and shared by all instances, while each instance has
 * its own logger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using Norvirex.AppDevKit.UpdateCheck.ETC.Log;
using Norvirex.AppDevKit.UpdateCheck.Models;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
using Norvirex.AppDevKit.UpdateCheck.Communication;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Common;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool;
using Norvirex.AppDevKit.UpdateCheck.Enviroment;

namespace Norvirex.AppDevKit.UpdateCheck
{
    public class UpdateChecker
    {
        /// <summary>
        /// Base address of the update server; the NORVIREX_UPDATE_SERVER environment variable or this setting points it elsewhere.
        /// </summary>
        public static string UpdateCheckServerBaseURL { get; set; } = Environment.GetEnvironmentVariable("NORVIREX_UPDATE_SERVER") ?? "https://firmverup.vendor.example";
        /// <summary>
        /// Built on each read, so a change to UpdateCheckServerBaseURL applies to the next request,
        /// even from existing instances.
        /// </summary>
        private static string UpdateCheckServerURL_ForUpdateTool => UpdateCheckServerBaseURL + "/KNE_NOTICE_SSL/version.asmx/notice";
        private static string UpdateCheckServerURL_ForUpdateFile => UpdateCheckServerBaseURL + "/KNE_APP_UPDATE/app_update.asmx/fileUpdate";

        /// <summary>
        /// Null when the logger-taking constructor receives null; every use goes through ?., so
        /// logging is then skipped.
        /// </summary>
        private ILogger Logger { get; }

        public UpdateChecker()
        {
            // dafault logger: デバッグ出力
            Logger = new DebugLogger();
        }
        public UpdateChecker(ILogger logger)
        {
            Logger = logger;
        }

        public async Task<UpdateCheckResult> CheckUpdatesForUpdateToolAsnyc(IEnumerable<FirmwareInformation> firmwareInformationList,
            IEnumerable<ApplicationsInformation> applicationInformationList,
            IOSEnviroment osEnviroment,
            IWebProxy proxy = null,
            InspectMode mode = InspectMode.Off,
            CancellationToken? token = null,
            string userAgent = null)
        {
            // A null list gives null through ?. and is swapped for an empty list, so the request
            // builder and both result helpers never receive null.
            var firmwares = firmwareInformationList?.ToFirmwareInformationWithOrderNumber();
            if (firmwares == null)
                firmwares = new List<FirmwareInformationWithOrderNumber>();

            var applications = applicationInformationList?.ToApplicationInformationWithOrderNumber();
            if (applications == null)
                applications = new List<ApplicationsInformationWithOrderNumber>();

            // リクエストの作成
            var requestDataForUpdateTool = new RequestInfoForUpdateToolCreater().CreateRequestInfo(firmwares,
                applications,
                osEnviroment,
                InspectMode.Off);

            // XMLの作成
            var xml = requestDataForUpdateTool.ToXMLString();
            // Logged before sending, so the request is recorded even if the call fails.
            Logger?.WriteXML(xml, "Request");

            // 通信シーケンスの作成
            var communicator = new ServerCommunicator();

            // 実行
            var xmlResult = await communicator.SendAsync(UpdateCheckServerURL_ForUpdateTool, xml, proxy, token, userAgent).ConfigureAwait(false);

            // ログの収集
            Logger?.WriteXML(xmlResult, "Response");

            // デシリアライズ
            var serializeResult = xmlResult.ToResponseInfo();

            // 検出結果を作成
            var firmwareUpdateInformation = FirmwareUpdateInformationHelper.ToUpdateInformation(firmwares, serializeResult);
            // Both helpers take the same deserialized response together with the lists built
            // above, so firmware and application results come from one round trip.
            var applicationUpdateInformation = ApplicationUpdateInformationHelper.ToUpdateInformation(applications, serializeResult);

            // 出力用の型に変換
            var upResult = new UpdateCheckResult(firmwareUpdateInformation, applicationUpdateInformation);

            // 更新情報
            return upResult;
        }

        public async Task<UpdateCheckResult> CheckUpdatesForUpdateFileAsnyc(IEnumerable<ApplicationsInformation> applicationInformationList,
            IOSEnviroment osEnviroment,
            IWebProxy proxy = null,
            InspectMode mode = InspectMode.Off,
            CancellationToken? token = null,
            string userAgent = null)
        {
            // The query is lazy; Task.WhenAll enumerates it, starting one check per application so
            // applications run concurrently. A null list throws ArgumentNullException at that
            // point.
            var tasks = from applicationInformation in applicationInformationList
                        select CheckUpdatesForUpdateFileAsnyc(applicationInformation, osEnviroment, proxy, mode, token, userAgent);

            // Results keep the input order. If any check faults, awaiting rethrows and no partial
            // result is returned.
            var result = await Task.WhenAll(tasks).ConfigureAwait(false);
            return new UpdateCheckResult(result);
        }

        public async Task<ApplicationsUpdateInformation> CheckUpdatesForUpdateFileAsnyc(ApplicationsInformation applicationInformation,
            IOSEnviroment osEnviroment,
            IWebProxy proxy = null,
            InspectMode mode = InspectMode.Off,
            CancellationToken? token = null,
            string userAgent = null)
        {
            // リクエストの作成
            var requests = RequestInfoHelperForApplication.ToRequestInfoForAppliUpdateFile(applicationInformation,
                osEnviroment,
                mode);

            var resultCollection = new List<KeyValuePair<ApplicationVersion, UpdateInformation>>();
            // Versions of one application are checked one after another, each waiting for its
            // reply before the next request is sent.
            foreach (var request in requests)
            {
                var responce = await CheckUpdatesForUpdateFileAsnyc(request.Value, proxy, mode, token, userAgent).ConfigureAwait(false);
                // A null response or a missing UpdateInfo makes the comparison false, giving the
                // no-update value. For example, a reply with VersionCheck UpdateExists, Path p and
                // LatestVersion v yields UpdateInformation(p, v) with Result UpdateExists.
                var definition = responce?.UpdateInfo?.VersionCheck == VersionCheckResult.UpdateExists
                    ? new UpdateInformation(responce.UpdateInfo.Path, responce.UpdateInfo.LatestVersion)
                    : new UpdateInformation();
                // Pairs each result with its request key, in request order.
                resultCollection.Add(new KeyValuePair<ApplicationVersion, UpdateInformation>(request.Key, definition));
            }
            return new ApplicationsUpdateInformation(applicationInformation, resultCollection);
        }

        /// <summary>
        /// Uses a new ServerCommunicator per call and returns its task without awaiting it.
        /// </summary>
        public Task<Stream> DownloadFileAsync(string url,
            IWebProxy proxy = null,
            CancellationToken? token = null,
            string userAgent = null)
        {
            var communicator = new ServerCommunicator();
            return communicator.DownloadAsync(url, proxy, token, userAgent);
        }

        /// <summary>
        /// Works like DownloadFileAsync but calls DownloadAsyncByByteArray, giving a byte array
        /// instead of a Stream.
        /// </summary>
        public Task<byte[]> DownloadFileAsyncByByteArray(string url,
            IWebProxy proxy = null,
            CancellationToken? token = null,
            string userAgent = null)
        {
            var communicator = new ServerCommunicator();
            return communicator.DownloadAsyncByByteArray(url, proxy, token, userAgent);
        }

        /// <summary>
        /// Private overload, chosen by its RequestInfoForAppliUpdateFile argument. It sends one
        /// request to the update-file service and returns the deserialized reply, which the caller
        /// checks for null.
        /// </summary>
        private async Task<ResponseInfoForAppliUpdateFile> CheckUpdatesForUpdateFileAsnyc(RequestInfoForAppliUpdateFile requestInfo,
            IWebProxy proxy = null,
            InspectMode mode = InspectMode.Off,
            CancellationToken? token = null,
            string userAgent = null)
        {
            // シリアライズ
            var xml = requestInfo.ToXMLString();
            Logger?.WriteXML(xml, "Request");

            // 通信シーケンスの作成
            var communicator = new ServerCommunicator();

            // 実行
            var xmlResult = await communicator.SendAsync(UpdateCheckServerURL_ForUpdateFile, xml, proxy, token, userAgent).ConfigureAwait(false);

            // ログの収集
            Logger?.WriteXML(xmlResult, "Response");

            // デシリアライズ
            return xmlResult.ToResponseInfoForAppliUpdateFile();
        }
    }
}
