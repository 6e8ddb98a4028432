/*
 * Declares the extended query wrapper contract. It creates the service asynchronously for a
 * device, exposes the supported query parameters, fetches device information as XML per QueryParam
 * and returns an offline status XML. It is disposable, so the holder releases it when done.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using BRAppDevKitQuery2;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.ErrorException;
using Elravo.Functions.ADK.QueryDeviceInformation;
using System.Collections.Generic;
using System.Threading.Tasks;
using Elravo.Functions.ADK;
using Elravo.Libraries.Common.Logging;
using Elravo.ADK.Connector;
using Elravo.ADK.Converter;
using Elravo.Common.Descriptor.Device;
using ADKQueryConverter_PROVISIONAL = Elravo.ADK.Converter.DeviceInformation.ADKQueryConverter_PROVISIONAL;

namespace Elravo.ADK
{
    public interface IADKQueryServiceExWrapper : System.IDisposable
    {
        // メソッド ☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★☆★
        List<QueryParam> SupportParams { get; }
        /// <summary>
        /// Culture, token and timeout are all optional and default to null, so the device info is
        /// the only required argument.
        /// </summary>
        Task<QueryState> CreateServiceAsync(DeviceInfo deviceInfo, System.Globalization.CultureInfo culture = null, System.Nullable<System.Threading.CancellationToken> token = null, System.Nullable<System.TimeSpan> connectionTimeout = null);
        Task<QueryServiceExResult<string>> QueryDeviceInformationXmlAsync(QueryParam target, System.Threading.CancellationToken? token = null);
        string GetOfflineStatusXml();
    }
}
