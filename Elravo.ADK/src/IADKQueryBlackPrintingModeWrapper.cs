/*
 * Declares a disposable query that asynchronously reads a device's black printing mode parameter;
 * culture, cancellation token and connection timeout are optional.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.ADK
{
    public interface IADKQueryBlackPrintingModeWrapper : IDisposable
    {
        Task<QueryBlackPrintingModeParam> QueryAsync(DeviceInfo deviceInfo, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null);
    }
}
