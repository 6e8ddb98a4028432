// The kit's black-printing-mode query, written from its caller (Elravo.ADK's wrapper, the notifier): on Windows it asks the
// local device-information service (BrYNSvcDevice.QueryPrintingMode); elsewhere that service is absent and the mode is
// reported as not read (None), which the caller handles.
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    public static class QueryBlackPrintingMode
    {
        public static async Task<QueryBlackPrintingModeParam> QueryAsync(DeviceInfo deviceInfo, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null)
        {
            if (!OperatingSystem.IsWindows())
            {
                return QueryBlackPrintingModeParam.None;
            }

            using (var device = await Task.Run(() => new Device.BrYNSvcDevice(deviceInfo)).ConfigureAwait(false))
            {
                switch ((await device.QueryPrintingMode(token).ConfigureAwait(false)).Mode)
                {
                    case 0:
                        return QueryBlackPrintingModeParam.NormalPrinting;
                    case 1:
                        return QueryBlackPrintingModeParam.BlackPrinting;
                    default:
                        return QueryBlackPrintingModeParam.None;
                }
            }
        }
    }
}
