// Plain stand-in for the kit's black-printing-mode query, which no part holds and whose device request the code does not
// show: the mode is reported as not read (None), which its caller (Elravo.ADK's wrapper, the notifier) handles.
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    public static class QueryBlackPrintingMode
    {
        public static Task<QueryBlackPrintingModeParam> QueryAsync(DeviceInfo deviceInfo, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null)
        {
            return Task.FromResult(QueryBlackPrintingModeParam.None);
        }
    }
}
