/*
 * Declares a disposable query service. It is created asynchronously with an optional culture,
 * cancellation token and connection timeout, answers XML queries for supported parameters, and
 * supplies an offline status XML.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.ADK
{
    public interface IADKQueryServiceExWrapper : IDisposable
    {
        List<QueryParam> SupportParams { get; }
        Task<QueryState> CreateServiceAsync(DeviceInfo deviceInfo, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null);
        Task<QueryServiceExResult<string>> QueryDeviceInformationXmlAsync(QueryParam target, CancellationToken? token = null);
        string GetOfflineStatusXml();
    }
}
