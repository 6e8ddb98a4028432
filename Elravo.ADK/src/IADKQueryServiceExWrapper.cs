/*
 * Declares a disposable device query service: CreateServiceAsync sets it up for a device and
 * returns a QueryState, device information is read as XML for a chosen QueryParam, SupportParams
 * lists parameters, and offline status XML is returned synchronously.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Common;

namespace Elravo.ADK
{
    public interface IADKQueryServiceExWrapper : IDisposable
    {
        List<QueryParam> SupportParams { get; }

        /// <summary>
        /// Optional arguments default to null, and useBrYNSvc defaults to false.
        /// </summary>
        Task<QueryState> CreateServiceAsync(DeviceInfo deviceInfo, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null, bool useBrYNSvc = false);

        /// <summary>
        /// デバイス情報をXML形式で取得する
        /// </summary>
        Task<QueryServiceExResult<string>> QueryDeviceInformationXmlAsync(QueryParam target, CancellationToken? token = null);

        /// <summary>
        /// オフライン時のデバイスの状態を取得する
        /// </summary>
        string GetOfflineStatusXml();
    }
}
