using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Elravo.Common.Error;
using Elravo.Common.Log;

namespace Elravo.ADK
{
    /// <summary>
    /// Wrapper class for ADK QueryBlackPrintingMode
    /// </summary>
    public class ADKQueryBlackPrintingModeWrapper : IADKQueryBlackPrintingModeWrapper
    {
        /// <summary>
        /// CultureInfo
        /// </summary>
        private CultureInfo culture = CultureInfo.CurrentUICulture;

        /// <summary>
        /// Dispose object
        /// </summary>
        public void Dispose()
        {
            // Do nothing
        }

        /// <summary>
        /// Query Black Print Mode
        /// </summary>
        /// <param name="deviceInfo">DeviceInfo object</param>
        /// <param name="culture">CultureInfo</param>
        /// <param name="token">CancellationToken</param>
        /// <param name="connectionTimeout">Connection Timeout</param>
        /// <returns>The black printing mode; Black when the query fails.</returns>
        public async Task<QueryBlackPrintingModeParam> QueryAsync(DeviceInfo deviceInfo, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null)
        {
            // Any exception from the query is caught, logged and turned into the Black default, so
            // callers never see a fault from this method.
            try
            {
                // The culture field is overwritten with whatever the caller passed, including
                // null.
                this.culture = culture;

                return await QueryBlackPrintingMode.QueryAsync(deviceInfo, culture, token, connectionTimeout).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Error, "Error in BlackPrintingMode QueryAsync", LogOutput.TypeCritical, null, new object[] { ex, deviceInfo, culture });

                // The fallback value is produced on the thread pool only to keep the return
                // awaited; it is always Black.
                return await Task.Run(() => QueryBlackPrintingModeParam.Black).ConfigureAwait(false);
            }
        }
    }
}
